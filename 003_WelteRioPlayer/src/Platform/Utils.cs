/*
 * Static helpers: dictionary removal that tolerates a missing key, and URL resolution against
 * DeploymentFactory.BaseURL. It also holds Point and Rect extension methods for a NaN sentinel,
 * corner access, finiteness, containment, overlap share, approximate equality and clamping. Sqr
 * and DistSqr serve distance checks that avoid square roots.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace WelteRio.Player.Platform
{
    public static class Utils
    {
        public static void TryRemove<K,V>( this IDictionary<K,V> dict, K key )
        {
            if ( dict.ContainsKey( key ) )
                dict.Remove( key );
        }

        /// <summary>
        /// Null or empty input gives null. BaseURL must parse as an absolute URI, or the Uri
        /// constructor throws; an absolute argument replaces the base entirely.
        /// </summary>
        public static Uri GetAbsoluteUrl( string relative )
        {
            if ( string.IsNullOrEmpty( relative ) )
                return null;
            var baseUri = new Uri( Model.DeploymentFactory.BaseURL, UriKind.Absolute );
            var url = new Uri( baseUri, relative );
            return url;
        }

        public static double Sqr( double x )
        {
            return x * x;
        }

        /// <summary>
        /// Sentinel point: IsNotAPoint needs both coordinates to be NaN, so a point with only one
        /// NaN coordinate does not match.
        /// </summary>
        public static Point NotAPoint = new Point( double.NaN, double.NaN );

        public static bool IsNotAPoint( this Point This )
        {
            return double.IsNaN( This.X ) && double.IsNaN( This.Y );
        }

        public static Point TopLeft( this Rect This )
        {
            return new Point( This.Left, This.Top );
        }

        public static Point BottomRight( this Rect This )
        {
            return new Point( This.Right, This.Bottom );
        }

        public static bool IsFinite( this Rect This )
        {
            return !double.IsNaN( This.X ) && !double.IsNaN( This.Y ) && !double.IsNaN( This.Width ) && !double.IsNaN( This.Height )
                && !double.IsInfinity( This.X ) && !double.IsInfinity( This.Y ) && !double.IsInfinity( This.Width ) && !double.IsInfinity( This.Height );
        }

        /// <summary>
        /// Both corners are tested with Rect.Contains, which counts the edges as inside, so a rect
        /// contains itself.
        /// </summary>
        public static bool Contains( this Rect This, Rect that )
        {
            return This.Contains( that.TopLeft() ) && This.Contains( that.BottomRight() );
        }

        /// <summary>
        /// True when the overlap covers more than share of that's area: with share 0.5, that 10x10
        /// and an overlap of 6x10, 60 &gt; 50 gives true. Empty inputs or no overlap give false.
        /// </summary>
        public static bool ContainsMoreThan( this Rect This, double share, Rect that )
        {
            if ( This.IsEmpty || that.IsEmpty )
                return false;

            Rect intersection = This;
            intersection.Intersect( that );
            return !intersection.IsEmpty && intersection.Area() > share * that.Area();
        }

        public static double Area( this Rect This )
        {
            return This.Width * This.Height;
        }

        /// <summary>
        /// The tolerance is 1/100000 of the largest width or height of the two rects; a largest
        /// side of 500 gives 0.005, which applies to position and size alike.
        /// </summary>
        public static bool SameAs( this Rect This, Rect that )
        {
            double maximum = Math.Max( Math.Max( This.Width, This.Height ), Math.Max( that.Width, that.Height ) );
            double precision = maximum / 100000;
            return Math.Abs( This.X - that.X ) < precision
                && Math.Abs( This.Y - that.Y ) < precision
                && Math.Abs( This.Width - that.Width ) < precision
                && Math.Abs( This.Height - that.Height ) < precision;
        }

        /// <summary>
        /// True only for partial overlap: it gives false when the rects are disjoint and when one
        /// lies inside the other, because the intersection then equals the inner rect.
        /// </summary>
        public static bool Intersects( this Rect This, Rect that )
        {
            Rect intersection = This;
            intersection.Intersect( that );
            return ( intersection != Rect.Empty ) && !intersection.SameAs( This ) && !intersection.SameAs( that );
        }

        /// <summary>
        /// Clamps value to the range whatever the order of the bounds and reports whether it
        /// changed; value 12 with from 10 and to 5 becomes 10 and returns true.
        /// </summary>
        public static bool EnsureInRange( ref double value, double from, double to )
        {
            double originalValue = value;
            double minimum = Math.Min( from, to );
            double maximum = Math.Max( from, to );
            value = Math.Max( value, minimum );
            value = Math.Min( value, maximum );
            return originalValue != value;
        }

        /// <summary>
        /// Clamps each coordinate into r and reports whether either one moved; p is passed by ref
        /// because Point is a struct.
        /// </summary>
        public static bool EnsureInRect( ref Point p, Rect r )
        {
            double x = p.X;
            double y = p.Y;
            bool changeX = EnsureInRange( ref x, r.Left, r.Right );
            bool changeY = EnsureInRange( ref y, r.Top, r.Bottom );
            p.X = x;
            p.Y = y;
            return changeX || changeY;
        }

        public static double DistSqr(Point A, Point B)
        {
            return Sqr( A.X - B.X ) + Sqr( A.Y - B.Y );
        }
    }
}

/*
 * Adds viewport helpers and a zoom-and-pan animation to MultiScaleImage. The center getter and
 * setter convert between ViewportOrigin and the viewport center, using ViewportWidth and the
 * control's aspect ratio. CenterRectInViewport widens a rectangle to the control's aspect ratio.
 * AnimateToRect creates a ViewportAnimation, whose storyboard drives Progress from 0 to 1. Each
 * step sets the viewport width and moves the center along a straight line toward the target. One
 * static slot holds the single running animation for all images, and the BeforeStart and Completed
 * events are static as well.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace WelteRio.Player.Platform
{
    public static class MultiScaleImageExtensions
    {
        /// <summary>
        /// The viewport height in image units is ViewportWidth × ActualHeight / ActualWidth.
        /// Example: origin (0.1, 0.2), width 0.5, control 800×400 gives center (0.35, 0.2 + 0.25 ×
        /// 0.5 = 0.325).
        /// </summary>
        public static Point GetViewportCenter(this MultiScaleImage multiScaleImage)
        {
            return new Point(
                multiScaleImage.ViewportOrigin.X + multiScaleImage.ViewportWidth / 2,
                multiScaleImage.ViewportOrigin.Y + multiScaleImage.ViewportWidth / 2 * multiScaleImage.ActualHeight / multiScaleImage.ActualWidth
            );
        }

        /// <summary>
        /// Inverse of GetViewportCenter. ViewportWidth is kept, and only the origin is shifted.
        /// </summary>
        public static void SetViewportCenter(this MultiScaleImage multiScaleImage, Point value)
        {
            multiScaleImage.ViewportOrigin = new Point(
                value.X - multiScaleImage.ViewportWidth / 2,
                value.Y - multiScaleImage.ViewportWidth / 2 * multiScaleImage.ActualHeight / multiScaleImage.ActualWidth
            );
        }

        /// <summary>
        /// Grows one side about its center, so the result has the control's aspect ratio and still
        /// contains rect. Example: rect (0,0,4,1) has ratio 4 and the control 800×400 has ratio 2,
        /// so newHeight = 1 × 4 / 2 = 2 and top = 0 + 0.5 − 1 = −0.5, giving (0, −0.5, 4, 2).
        /// </summary>
        public static Rect CenterRectInViewport(this MultiScaleImage msi, Rect rect)
        {
            var rectDiag = rect.Width / rect.Height;
            var viewportDiag = msi.ActualWidth / msi.ActualHeight;
            if (rectDiag > viewportDiag)
            {
                var newHeight = rect.Height * rectDiag / viewportDiag;
                return new Rect(
                        rect.Left,
                        rect.Top + rect.Height / 2 - (newHeight / 2),
                        rect.Width,
                        newHeight);
            }
            else
            {
                // When the ratios are equal, newWidth equals rect.Width and the rect is returned
                // unchanged.
                var newWidth = rect.Width * viewportDiag / rectDiag;
                return new Rect(
                        rect.Left + rect.Width / 2 - (newWidth / 2),
                        rect.Top,
                        newWidth,
                        rect.Height);
            }
        }

        /// <summary>
        /// Captures the start and target viewports at construction, computes the curve parameters
        /// in Start, and moves the viewport in ProgressChanged. It is a DependencyObject so that a
        /// storyboard can animate its Progress.
        /// </summary>
        private class ViewportAnimation : DependencyObject
        {
            private readonly Point _oldCenter;
            private readonly Point _newCenter;
            private readonly Point _direction;
            private readonly double _oldViewportWidth;
            private readonly double _newViewportWidth;
            private double u0;
            private readonly double _distance;
            private double b0;
            private double b1;
            private double r0;
            private double r1;
            private double S;

            private MultiScaleImage _multiScaleImage;
            private Storyboard _storyboard;
            private bool _isCancelled;

            private static readonly double p = Math.Sqrt(1.9);
            private static readonly double velocity = 1.1;

            public ViewportAnimation(MultiScaleImage multiScaleImage, Rect newViewportBounds)
            {
                _multiScaleImage = multiScaleImage;
                // The target is widened to the control's aspect ratio first, so its width alone
                // describes the final zoom.
                newViewportBounds = multiScaleImage.CenterRectInViewport(newViewportBounds);
                var bounds = new Rect(
                    multiScaleImage.ViewportOrigin,
                    new Point(
                        multiScaleImage.ViewportOrigin.X + multiScaleImage.ViewportWidth,
                        multiScaleImage.ViewportOrigin.Y + multiScaleImage.ViewportWidth * multiScaleImage.ActualHeight / multiScaleImage.ActualWidth
                    )
                );
                _oldCenter = new Point(
                    bounds.Left + bounds.Width / 2,
                    bounds.Top + bounds.Height / 2
                );
                _newCenter = new Point(
                    newViewportBounds.Left + newViewportBounds.Width / 2,
                    newViewportBounds.Top + newViewportBounds.Height / 2
                );
                _direction = new Point(
                    _newCenter.X - _oldCenter.X,
                    _newCenter.Y - _oldCenter.Y
                );
                _oldViewportWidth = bounds.Width;
                _newViewportWidth = newViewportBounds.Width;
                // u0 is added to every computed position and stays 0, so the path starts at the
                // old center.
                u0 = 0;
                _distance = Math.Sqrt(_direction.X * _direction.X + _direction.Y * _direction.Y);
            }

            public bool Start()
            {
                // A target with the same center only zooms, but the formulas divide by _distance.
                // So no storyboard, event or UseSprings change happens, and AnimateToRect clears
                // the slot.
                if (_distance <= double.Epsilon)
                {
                    return false;
                }
                if (BeforeStartEventHandler != null)
                    BeforeStartEventHandler(this, new RoutedEventArgs());

                // Math.Log(−b + √(b²+1)) equals asinh(−b), so r0 and r1 are the curve parameters
                // at the two ends. S = (r1 − r0) / p is the path length that Progress is scaled
                // to. At t = 0 the width works out to _oldViewportWidth and the position to 0.
                b0 = (_newViewportWidth * _newViewportWidth - _oldViewportWidth * _oldViewportWidth + p * p * p * p * _distance * _distance)
                     / (2 * _oldViewportWidth * p * p * _distance);
                b1 = (_newViewportWidth * _newViewportWidth - _oldViewportWidth * _oldViewportWidth - p * p * p * p * _distance * _distance)
                     / (2 * _newViewportWidth * p * p * _distance);
                r0 = Math.Log(-b0 + Math.Sqrt(b0 * b0 + 1));
                r1 = Math.Log(-b1 + Math.Sqrt(b1 * b1 + 1));
                S = (r1 - r0) / p;

                // The duration in seconds is S / velocity, so longer paths or bigger zoom changes
                // run longer.
                var duration = TimeSpan.FromSeconds(S / velocity);

                var animation = new DoubleAnimationUsingKeyFrames();

                // A single spline key frame takes Progress from its default 0 to 1.0. The control
                // points ease both the start and the end.
                var keyFrame = new SplineDoubleKeyFrame();
                keyFrame.KeySpline.ControlPoint1 = new Point(0.4, 0);
                keyFrame.KeySpline.ControlPoint2 = new Point(0.8, 1);
                keyFrame.Value = 1.0;
                keyFrame.KeyTime = KeyTime.FromTimeSpan(duration);
                animation.KeyFrames.Add(keyFrame);

                // The target is this object, so each animated Progress value reaches
                // ProgressChanged through the property callback.
                Storyboard.SetTarget(animation, this);

                Storyboard.SetTargetProperty(animation, new PropertyPath(ProgressProperty));

                _storyboard = new Storyboard();
                _storyboard.Children.Add(animation);
                _storyboard.Completed += (d, e) =>
                {
                    // Completion frees the static slot, turns springs back on and raises the
                    // shared Completed event.
                    MultiScaleImageExtensions._currentAnimation = null;
                    System.GC.KeepAlive(this);
                    _multiScaleImage.UseSprings = true;
                    if (MultiScaleImageExtensions.CompletedEventHandler != null)
                        MultiScaleImageExtensions.CompletedEventHandler(this, new RoutedEventArgs());
                };
                // Springs are turned off so each per-frame viewport assignment takes effect
                // directly instead of being smoothed again by the control.
                _multiScaleImage.UseSprings = false;
                _storyboard.Begin();

                return true;
            }

            public static readonly DependencyProperty ProgressProperty =
                DependencyProperty.RegisterAttached(
                    "Progress",
                    typeof(double),
                    typeof(ViewportAnimation),
                    new PropertyMetadata(0.0, (o, e) =>
                    {
                        ((ViewportAnimation)o).ProgressChanged(e);
                    }));

            public void ProgressChanged(DependencyPropertyChangedEventArgs e)
            {
                // Maps progress 0..1 onto the curve parameter 0..S. At t = S the hyperbolic
                // argument p·t + r0 reaches r1.
                var t = (double)e.NewValue * S;
                // pos is the distance travelled from the old center along the line, and wid is the
                // viewport width at that point.
                var pos = _oldViewportWidth / (p * p) * Math.Cosh(r0) * Math.Tanh(p * t + r0) - _oldViewportWidth / (p * p) * Math.Sinh(r0) + u0;
                var wid = _oldViewportWidth * Math.Cosh(r0) / Math.Cosh(p * t + r0);
                // After Stop sets the flag, any further ticks are computed but leave the viewport
                // alone.
                if (!_isCancelled)
                {
                    _multiScaleImage.ViewportWidth = wid;
                    // _direction / _distance is the unit vector toward the new center, scaled by
                    // pos.
                    _multiScaleImage.SetViewportCenter(new Point(
                        _oldCenter.X + (_direction.X * pos / _distance),
                        _oldCenter.Y + (_direction.Y * pos / _distance)
                    ));
                }
            }

            public double Progress
            {
                get
                {
                    return (double)GetValue(ProgressProperty);
                }
                set
                {
                    SetValue(ProgressProperty, value);
                }
            }

            internal void Stop()
            {
                // Completed is raised before the storyboard stops. StopAnimation clears the static
                // slot only after this returns, so handlers still see IsAnimationInProgress as
                // true.
                if (_storyboard == null) return;
                if (CompletedEventHandler != null)
                    CompletedEventHandler(this, new RoutedEventArgs());
                _isCancelled = true;
                _storyboard.Stop();
                _storyboard = null;
                _multiScaleImage.UseSprings = true;
            }
        }

        /// <summary>
        /// Static handlers, shared by every MultiScaleImage that uses these extensions.
        /// </summary>
        private static RoutedEventHandler BeforeStartEventHandler;
        private static RoutedEventHandler CompletedEventHandler;

        public static event RoutedEventHandler BeforeStart
        {
            add
            {
                BeforeStartEventHandler += value;
            }
            remove
            {
                BeforeStartEventHandler -= value;
            }
        }

        public static event RoutedEventHandler Completed
        {
            add
            {
                CompletedEventHandler += value;
            }
            remove
            {
                CompletedEventHandler -= value;
            }
        }

        /// <summary>
        /// The single running animation across all images. Starting any animation stops the
        /// previous one, even on another image.
        /// </summary>
        private static ViewportAnimation _currentAnimation;

        public static bool IsAnimationInProgress
        {
            get
            {
                return _currentAnimation != null;
            }
        }

        /// <summary>
        /// A running animation is stopped first. When Start returns false (no pan), nothing is left
        /// in progress.
        /// </summary>
        public static void AnimateToRect(this MultiScaleImage multiScaleImage, Rect newViewportBounds)
        {
            multiScaleImage.StopAnimation();
            // The animation is stored before Start runs, so BeforeStart handlers already see
            // IsAnimationInProgress as true.
            _currentAnimation = new ViewportAnimation(multiScaleImage, newViewportBounds);
            if (!_currentAnimation.Start())
                _currentAnimation = null;
        }

        public static void StopAnimation(this MultiScaleImage multiScaleImage)
        {
            if (_currentAnimation != null)
            {
                _currentAnimation.Stop();
                _currentAnimation = null;
            }
        }
    }
}

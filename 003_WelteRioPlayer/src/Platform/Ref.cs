/*
 * A process-wide, string-keyed registry of objects. An object is filed either by setting the
 * attached Key property, whose change callback moves the entry from the old key to the new one, or
 * by Add<T>, which uses the simple name of the type. Resolve returns null for an empty key, a
 * missing entry or a stored object of the wrong type. ReferenceConverter<T> lets XAML strings
 * become such lookups. The dictionary is static and keeps its entries until Clear.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;

namespace WelteRio.Player.Platform
{
    public static class Ref
    {
        private static readonly Dictionary<string, object> _dict = new Dictionary<string, object>();

        public static readonly DependencyProperty KeyProperty =
            DependencyProperty.RegisterAttached( "Key", typeof( string ), typeof( Ref ),
                                                 new PropertyMetadata( OnKeyPropertyChanged ) );

        public static void Clear()
        {
            _dict.Clear();
        }

        public static void SetKey( DependencyObject d, string key )
        {
            d.SetValue( KeyProperty, key );
        }

        public static string GetKey( DependencyObject d )
        {
            return d == null ? null : d.GetValue( KeyProperty ) as string;
        }

        private static void OnKeyPropertyChanged( DependencyObject owner, DependencyPropertyChangedEventArgs e )
        {
            Add(e.OldValue as string, e.NewValue as string, owner );
        }

        public static void Add( string oldKey, string newKey, object obj )
        {
            // The old key is removed first, so a re-keyed object is reachable only under its new
            // key.
            if (!string.IsNullOrEmpty(oldKey))
                _dict.TryRemove(oldKey);

            if (!string.IsNullOrEmpty(newKey))
            {
                // A duplicate key replaces the earlier object, so the last registration wins.
                if (_dict.ContainsKey(newKey))
                    _dict[newKey] = obj;
                else
                    _dict.Add(newKey, obj);
            }
        }

        public static void Add<T>( T obj )
        {
            // The key is the simple name of the static type T: Add(panel) with T = Panel files it
            // under "Panel", where Resolve<Panel>() finds it.
            Add( null, typeof( T ).Name, obj );
        }

        public static T Resolve<T>( string key ) where T : class
        {
            if ( string.IsNullOrEmpty( key ) )
                return null;

            object result;
            _dict.TryGetValue( key, out result );
            return result as T;
        }

        public static T Resolve<T>( object key ) where T : class
        {
            // Non-string keys, null included, give null.
            return key is string ? Resolve<T>( key as string ) : null;
        }

        public static T Resolve<T>() where T : class
        {
            return Resolve<T>(typeof(T).Name);
        }
    }

    /// <summary>
    /// Converts a XAML attribute string into the object registered under that key at the moment
    /// conversion runs, so the target must already be registered by then.
    /// </summary>
    public sealed class ReferenceConverter<T> : TypeConverter where T : class
    {
        public override bool CanConvertFrom( ITypeDescriptorContext context, System.Type sourceType )
        {
            return sourceType == typeof( string );
        }

        public override bool CanConvertTo( ITypeDescriptorContext context, System.Type destinationType )
        {
            return false;
        }

        public override object ConvertFrom( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value )
        {
            // Returns null when the base TypeConverter rejects the value's type.
            return base.CanConvertFrom( value.GetType() ) ? Ref.Resolve<T>( (string)value ) : null;
        }
    }
}

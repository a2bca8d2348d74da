/*
 * Abstract DependencyObject base shared by configuration types, with Platform.ReferenceConverter
 * attached as its type converter.
 */
using System.ComponentModel;
using System.Windows;

namespace WelteRio.Player.Model.Configuration
{
    [TypeConverter(typeof(Platform.ReferenceConverter<ConfigObject>))]
    public abstract class ConfigObject : DependencyObject
    {
    }
}

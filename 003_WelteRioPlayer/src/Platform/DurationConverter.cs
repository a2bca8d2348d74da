using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace WelteRio.Player.Platform
{
    /// <summary>
    /// Reads a Duration from XAML text: "Automatic", "Forever" or a time span such as "0:0:2".
    /// </summary>
    public sealed class DurationConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = ((string)value).Trim();
            if (s == "Automatic")
                return Duration.Automatic;
            if (s == "Forever")
                return Duration.Forever;
            return new Duration(TimeSpan.Parse(s));
        }
    }
}

using System.ComponentModel;

namespace WelteRio.Player.Model.Configuration
{
    /// <summary>
    /// A value with a tolerance, in pixels or percents; written in XAML as "10±2%".
    /// </summary>
    [TypeConverter(typeof(ThresholdConverter))]
    public sealed class Threshold
    {
        public double Value { get; set; }
        public double Tolerance { get; set; }
        public ThresholdUnitType UnitType { get; set; }
    }
}

namespace WelteRio.Player.Model.Configuration
{
    /// <summary>
    /// Defines how threshold is calculated.
    /// </summary>
    public enum ThresholdUnitType
    {
        /// <summary>
        /// Percents is relative to a size; Pixels is an absolute amount.
        /// </summary>
        Percents,
        Pixels,
    }
}

namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// The notifications the HIT chart sends its owner.
    /// </summary>
    public static class ChartNotifications
    {
        /// <summary>
        /// The user pressed the up or down axis button of the chart.
        /// </summary>
        public delegate void AxisScaleChangedHandler(object sender, bool increase);
    }
}

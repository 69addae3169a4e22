namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// The inputs the HIT chart reports to its owner.
    /// </summary>
    public static class ChartInputs
    {
        /// <summary>
        /// The user moved the input-level scroll bar of the chart.
        /// </summary>
        public delegate void InputLevelChangedHandler(object sender, int inputLevel);
    }
}

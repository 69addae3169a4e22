namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Holds the delegate of a value chosen on a chart (e.g. the input level on a chart's scroll bar).
    /// </summary>
    public static class ChartEventDelegate
    {
        public delegate void ChartSelectionHandler(object sender, int value);
    }
}

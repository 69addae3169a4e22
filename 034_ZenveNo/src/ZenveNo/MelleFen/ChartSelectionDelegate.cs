namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Holds the delegate of a chart whose axis range was moved (true: moved up).
    /// </summary>
    public static class ChartSelectionDelegate
    {
        public delegate void AxisRangeChangedEventHandler(object sender, bool increase);
    }
}

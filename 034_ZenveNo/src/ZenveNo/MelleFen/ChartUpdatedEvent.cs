namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when the chart has been updated.
    /// </summary>
    public delegate void ChartUpdatedEvent();
}

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when the chart has laid itself out and is idle.
    /// </summary>
    public delegate void GraphIdleDelegate();
}

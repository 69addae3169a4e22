namespace ZenveNo.MelleFen
{
    /// <summary>
    /// How the chart follows the mouse.
    /// </summary>
    public enum CursorMode
    {
        Normal,
        Crosshair
    }
}

namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// The chart area switched its coordinate system.
    /// </summary>
    public delegate void CoordinateSystemChangedDelegate();
}

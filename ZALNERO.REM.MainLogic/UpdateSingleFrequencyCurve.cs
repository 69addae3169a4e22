namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The level measured at the single frequency changed; the screens redraw its marker.
    /// </summary>
    public delegate void UpdateSingleFrequencyCurve();
}

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The combined screen was switched on or off.
    /// </summary>
    public delegate void CombinedScreenChangedDelagate(bool combinedScreen);
}

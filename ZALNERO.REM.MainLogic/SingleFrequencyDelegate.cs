namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A single-frequency measurement started or stopped.
    /// </summary>
    public delegate void SingleFrequencyDelegate(bool started, int frequency);
}

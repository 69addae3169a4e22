namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// Whether the VO test is running: not yet available, stopped, or capturing.
    /// </summary>
    public enum TestRunningState
    {
        NotAvailable,
        Stop,
        Capturing
    }
}

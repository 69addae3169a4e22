namespace ZenveNo.GeneralSuiteAndModuleInterface
{
    /// <summary>
    /// Whether a module's test is running: not yet available, stopped, or capturing.
    /// </summary>
    public enum TestRunningState
    {
        NotAvailable,
        Stop,
        Capturing
    }
}

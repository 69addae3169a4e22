namespace REMCommon
{
    /// <summary>
    /// Whether a test is measuring.
    /// </summary>
    public enum TestRunningState
    {
        NotRunning,
        Running
    }
}

namespace REMCommon
{
    /// <summary>
    /// Whether a test is measuring.
    /// </summary>
    public enum TestRunningState
    {
        NotRunning,
        Running,
        // Names the measurement screens (041) use.
        Prepared
    }
}

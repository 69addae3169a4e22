namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The signal a channel presents.
    /// </summary>
    public enum InputTypes
    {
        None = 0,
        Tone,
        Warble,
        NBN,
        SN,
        WN
    }
}

namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The condition a threshold was measured in. Unknown is -1, the value callers write as (THCondidtion)(-1) for an unset condition.
    /// </summary>
    public enum THCondidtion
    {
        Unknown = -1,
        None = 0,
        Unaided,
        Aided,
        Uncomfortable,
        Hearing,
        NoHearing
    }
}

namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The state of one measured point. Unknown is -1, the value callers write as (ThresholdStatus)(-1) for an unset status.
    /// </summary>
    public enum ThresholdStatus
    {
        Unknown = -1,
        Threshold = 0,
        NoResponse,
        CouldNotTest,
        BeyondLimits,
        AudiometerNotFound,
        SameLevel,
        Louder,
        UncomfortableLoud,
        QuieterThanUncomfortableLoud,
        LeftDeaf,
        LeftWNL,
        LeftProbe,
        RightDeaf,
        RightWNL,
        WeberLeft,
        WeberRight,
        WeberCenter
    }
}

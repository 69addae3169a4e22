namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The test-box loudspeaker the stimulus is played through.
    /// </summary>
    public enum OutputTransducer
    {
        ER65BB_Internal,
        ER65BB_External
    }
}

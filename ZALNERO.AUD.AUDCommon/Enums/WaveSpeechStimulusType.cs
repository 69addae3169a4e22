namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The kinds of recorded speech stimuli.
    /// </summary>
    public enum WaveSpeechStimulusType
    {
        Words,
        Sentences,
        Numbers
    }
}

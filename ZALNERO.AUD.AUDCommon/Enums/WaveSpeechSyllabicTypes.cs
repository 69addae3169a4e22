namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Whether the words of a speech material have one syllable or several.
    /// </summary>
    public enum WaveSpeechSyllabicTypes
    {
        Monosyllabic,
        Polysyllabic
    }
}

namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The kind of an audiogram symbol: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaType
    {
        ToneSpeech,
        Weber,
        MLD
    }
}

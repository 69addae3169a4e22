namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The syllable count of a speech word list.
    /// </summary>
    public enum Syllabic
    {
        Default = 0,
        Monosyllabic
    }
}

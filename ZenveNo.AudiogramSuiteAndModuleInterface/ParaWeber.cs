namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The Weber result a symbol stands for: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaWeber
    {
        Right,
        Left,
        Center,
        NotHeard,
        NoReaction,
        NotAvalible
    }
}

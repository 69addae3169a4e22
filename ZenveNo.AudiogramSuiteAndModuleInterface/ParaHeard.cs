namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// Whether a symbol stands for a heard result: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaHeard
    {
        Heard,
        NotHeard
    }
}

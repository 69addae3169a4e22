namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// Whether a symbol stands for an aided result: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaAided
    {
        Aided,
        NotAided
    }
}

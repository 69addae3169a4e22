namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The level a symbol stands for: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaLevel
    {
        HL,
        MLC,
        ULC,
        WR1,
        WR2,
        WR3,
        TT
    }
}

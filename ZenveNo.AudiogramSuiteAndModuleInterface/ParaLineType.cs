namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// How the curve line of a symbol is drawn (stored in one byte).
    /// </summary>
    public enum ParaLineType
    {
        None,
        Singel,
        SmallDash,
        BigDash
    }
}

namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The thickness of the curve line of a symbol (stored in one byte).
    /// </summary>
    public enum ParaLineThicknes
    {
        One,
        Two,
        Three
    }
}

namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// How the line of a curve or symbol is drawn.
    /// </summary>
    public enum LineTypes
    {
        None = 0,
        Solid,
        Dashed,
        Dotted
    }
}

namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The ear side a symbol stands for: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaSide
    {
        Right,
        Left,
        Both
    }
}

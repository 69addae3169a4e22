namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The masking a symbol stands for: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaMasked
    {
        Unmasked,
        Masked,
        BSA
    }
}

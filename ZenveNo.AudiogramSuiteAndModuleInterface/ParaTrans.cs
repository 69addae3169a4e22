namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The transducer a symbol stands for: one digit of the symbol key (0 to 9).
    /// </summary>
    public enum ParaTrans
    {
        AC,
        BC,
        FF,
        IP
    }
}

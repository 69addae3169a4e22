namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The transducer a curve was measured with.
    /// </summary>
    public enum TransducerTypes
    {
        Unknown = 0,
        TDH39,
        HDA200,
        EarTone3A,
        B71
    }
}

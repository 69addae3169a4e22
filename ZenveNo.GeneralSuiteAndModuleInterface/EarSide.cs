namespace ZenveNo.GeneralSuiteAndModuleInterface
{
    /// <summary>
    /// The ear a test, a curve or a setting belongs to. Unknown is -1, the value callers write as
    /// (EarSide)(-1) for "no side"; Left, Right and Both are 0, 1 and 2.
    /// </summary>
    public enum EarSide
    {
        Unknown = -1,
        Left = 0,
        Right = 1,
        Both = 2,
        Monaural = 3,
        CenterMask = 4
    }
}

namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// How a found reflex is confirmed.
    /// </summary>
    public enum Confirmation
    {
        None,
        AtSameLevel,
        AtNextLevel,
        AllowSkipAndContinue,
        StopTest
    }
}

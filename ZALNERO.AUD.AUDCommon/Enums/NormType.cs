namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The speech norm curves a protocol keeps: normal hearing, phonemes under forward masking,
    /// the norm of the speech material (Oeinm) and the user's own.
    /// </summary>
    public enum NormType
    {
        NormalHearing,
        FeedforwardMasking,
        Oeinm,
        User
    }
}

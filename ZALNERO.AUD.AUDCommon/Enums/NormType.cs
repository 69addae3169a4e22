namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The group a speech norm curve stands for.
    /// </summary>
    public enum NormType
    {
        NormalHearing,
        FeedforwardMasking
    }
}

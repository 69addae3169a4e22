namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The Knaster test's normal hearing level, 50 to 80 dB in 5 dB steps (the settings page's list order).
    /// </summary>
    public enum KnasterNormalHearingLevel
    {
        FiftydB,
        FiftyFivedB,
        SixtydB,
        SixtyFivedB,
        SeventydB,
        SeventyFivedB,
        EightydB
    }
}

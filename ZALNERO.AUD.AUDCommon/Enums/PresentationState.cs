namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// How a channel presents its signal (continuous, pulsed, reverse, wave) and the side states of the LED maps.
    /// </summary>
    public enum PresentationState
    {
        None,
        Cw,
        Pw,
        Rf,
        Wav,
        Binaural,
        BinauralFree,
        Left,
        MaskingHearOnly,
        Right,
        ToneHearOnly,
        ToneMaskingHear1Mask2No,
        ToneMaskingHear2Mask1No
    }
}

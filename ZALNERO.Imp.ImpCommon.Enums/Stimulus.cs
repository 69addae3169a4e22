namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Reflex stimuli: pure tones, narrow bands, noises and others.
    /// </summary>
    public enum Stimulus
    {
        INVALID,
        _125_Hz,
        _250_Hz,
        _500_Hz,
        _750_Hz,
        _1_kHz,
        _1500_Hz,
        _2_kHz,
        _3_kHz,
        _4_kHz,
        _6_kHz,
        _8_kHz,
        _250_NB,
        _500_NB,
        _1_kNB,
        _2_kNB,
        _3_kNB,
        _4_kNB,
        _6_NB,
        _8_NB,
        WB,
        LP,
        HP,
        FM250,
        WAV
    }
}

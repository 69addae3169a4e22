namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The frequency steps of the tone test's intensity decrease, in Hz.
    /// </summary>
    public enum IntensityDecreseFrequencySteps
    {
        _3_54Hz,
        _5_45Hz,
        _10_93Hz,
        _15_72Hz,
        _20_83Hz,
        _25_98Hz,
        _31_17Hz,
        _36_50Hz,
        _42_01Hz
    }
}

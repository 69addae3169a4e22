namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Amplitude-modulation step of the SISI test.
    /// </summary>
    public enum AmPulseLevel
    {
        SinAm20db,
        SinAm2db,
        SinAm5db,
        SinAm8db
    }
}

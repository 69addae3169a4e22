namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The multi-frequency test's frequency resolution, in the settings page's list order.
    /// </summary>
    public enum MultiFrequencyResolution
    {
        Octave1_24,
        Octave1_12,
        Octave1_6,
        Octave1_3,
        Octave1_2
    }
}

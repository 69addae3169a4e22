namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// How the reference frequencies were chosen: one frequency, the HFA average (1000, 1600,
    /// 2500 Hz) or a special-purpose average of three frequencies.
    /// </summary>
    public enum ReferenceFrequencyType
    {
        RefF,
        HfaSpa,
        SpaOnly
    }
}

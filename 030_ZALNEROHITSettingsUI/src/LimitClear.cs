namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// The limit of a frequency row was cleared.
    /// </summary>
    public delegate void LimitClear(int freq);
}

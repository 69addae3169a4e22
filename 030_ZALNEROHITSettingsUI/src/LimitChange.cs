namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// The limit of a frequency row was changed.
    /// </summary>
    public delegate void LimitChange(int freq);
}

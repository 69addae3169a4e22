namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The master hearing aid's gain curve levels, in the order of the settings page's lists.
    /// </summary>
    public enum MHALevels
    {
        MHALevel2_5,
        MHALevel2_6,
        MHALevel2_7,
        MHALevel2_8,
        MHALevel2_9
    }
}

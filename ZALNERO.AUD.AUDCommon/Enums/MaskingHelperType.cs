namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The masking noise the interaural-attenuation helper uses.
    /// </summary>
    public enum MaskingHelperType
    {
        None,
        FilteredSwn,
        PinkNoise,
        BoneConduction,
        AutoMask,
        MaskingHelp
    }
}

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Features of the unit the AUD module asks for.
    /// </summary>
    public enum FeatureType
    {
        None,
        AudKeyboard,
        EnableDiffInterauralAttOfImpEarAndMainEar,
        FORCE_OTOSCOPE_ON_OTO_ONLY_DEVICES,
        HardwareSupportsHalOffOnly,
        InterauralAttenuation,
        PinnaTestToneFeature
    }
}

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The tests a direct access button of the device can open; None leaves the button free.
    /// </summary>
    public enum TestTypesForSettings
    {
        None,
        Tone,
        Speech,
        QuickSin,
        Weber,
        SISI,
        MLD,
        HLS,
        MHA,
        Knaster
    }
}

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The noise a channel of the master hearing aid adds, and whether it is on.
    /// </summary>
    public enum MHADampning
    {
        SinGateOff,
        SinGateOn,
        PinkNoiseOff,
        PinkNoiseOn,
        WhiteNoiseOn
    }
}

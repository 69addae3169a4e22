namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The step an intensity key moves the level by; the value is the step in dB.
    /// </summary>
    public enum IntensitySteps
    {
        SmallStep = 1,
        Step2 = 2,
        RegularStep = 5,
        BigStep = 10
    }
}

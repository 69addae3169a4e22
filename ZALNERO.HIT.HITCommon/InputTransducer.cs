namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The reference coupler and reference microphone of the test box.
    /// </summary>
    public enum InputTransducer
    {
        Ear_simulator,
        SPL2cc,
        Microphone,
        ER10C_reference_microphone
    }
}

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Pulsing of the tone. Continuous is the fullest name of the steady tone.
    /// </summary>
    public enum PulseType
    {
        Continuous,
        Pulse_2_Hz,
        Pulse_0_7_Hz,
        MultiPulse,
        Pulsating,
        Pulse,
        Pulsed,
        SinglePulse,
        Tone,
        TonePulsed,
        ToneTriggered
    }
}

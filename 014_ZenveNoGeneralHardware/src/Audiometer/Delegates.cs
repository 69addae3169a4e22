/*
 * Declares callback signatures for audiometer events: VU level, sound on/off, raw data requests,
 * playback end, per-channel online state, thresholds and patient responses.
 */
namespace ZenveNo.GeneralHardware.Audiometer
{
    public delegate void VuMeterDelegate(double level);
    public delegate void SoundChangeDelegate(bool soundOn);
    public delegate void RequestDataDelegate(byte[] rawData);
    public delegate void PlaybackEndedDelegate();
    public delegate void OnlineSoundChangeDelegate(bool Ch1SoundOn, bool Ch2SoundOn);
    /// <summary>
    /// Output, input, pulse mode and presentation for both channels arrive as plain ints.
    /// </summary>
    public delegate void OnlineToneMeasCondDelegate(int OutputCh1, int InputCh1, int OutputCh2, int InputCh2, int PulseMode, int PresentationCh1, int PresentationCh2);
    public delegate void OnlineToneThressholdDelegate(int frequency, double intensity, double maskedIntensity, HWThresholdStatus Status, string transducer);
    public delegate void PatientResponseDelegate(PatientResponse response);
    /// <summary>
    /// Carries both response states at once, one flag per channel.
    /// </summary>
    public delegate void PatientResponseChangeDelegate(bool ResponseDown1, bool ResponseDown2);
}

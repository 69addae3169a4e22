/*
 * Drives the head-up display: style and visibility, frequency, SNR, per-channel levels and sound
 * state, speech scoring and HLS state. PatientResponse, the extended-range flags and the lower
 * descriptors are write-only, so callers cannot read them back.
 */
using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IHud
  {
    HudStyle Style { get; set; }
    bool Shown { get; set; }
    int Frequency { get; set; }
    double SNR { get; set; }
    int LevelRight { get; set; }
    int LevelLeft { get; set; }
    int SpeechScore { get; set; }
    int SpeechWordCount { get; set; }
    bool HlsDampningCh1 { get; set; }
    bool HlsDampningCh2 { get; set; }
    PatientResponse PatientResponse { set; }
    bool SoundOnCh1 { get; set; }
    bool SoundOnCh2 { get; set; }
    bool ExtendedRangeCh1 { set; }
    bool ExtendedRangeCh2 { set; }
    string LowerDescriptorCh1 { set; }
    string LowerDescriptorCh2 { set; }
  }
}

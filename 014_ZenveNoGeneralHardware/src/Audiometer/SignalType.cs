using System;

namespace ZenveNo.GeneralHardware.Audiometer
{
  //////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This enum is used to select an appropriate signal type.
  /// </summary>    
  public enum SignalType
  {
    /// <summary>
    /// Nothing plays.
    /// </summary>    
    Off,

    /// <summary>
    /// Single tone is applied.
    /// </summary>    
    PureTone,

    /// <summary>
    /// Single tone is applied.
    /// </summary>    
    Tone = PureTone,

    /// <summary>
    /// Tone modulation up to 10% of center frequency.
    /// </summary>    
    WarbleTone,

    /// <summary>
    /// Narrow band noise is applied.
    /// </summary>    
    NarrowBandNoise,

    /// <summary>
    /// Narrow band noise is applied.
    /// </summary>    
    NarrowBand = NarrowBandNoise,

    /// <summary>
    /// White Noise is applied.
    /// </summary>    
    WhiteNoise,

    /// <summary>
    /// Speech noise is applied.
    /// </summary>    
    SpeechNoise,

    /// <summary>
    /// Music from CD1 is played.
    /// </summary>    
    CD1,

    /// <summary>
    /// Music from CD2 is played.
    /// </summary>    
    CD2,

    /// <summary>
    /// Microphone monitored on to the phones.
    /// </summary>    
    Mic1,

    /// <summary>
    /// Microphone monitored on to the phones.
    /// </summary>    
    Mic2,

    /// <summary>
    /// Wave file played back on to the chnnels left.
    /// </summary>    
    WaveFileLeft,

    /// <summary>
    /// Wave file played back on to the chnnels left.
    /// </summary>    
    Speech = WaveFileLeft,

    /// <summary>
    /// Wave file played back on to the chnnels right.
    /// </summary>    
    WaveFileRight,

    /// <summary>
    /// Playback of other channels signal.
    /// </summary>    
    DuplicateOther,

    /// <summary>
    /// Invertion of  other chnnesl signal.
    /// </summary>    
    InvertOther,

    /// <summary>
    /// Talk forward signal is applied.
    /// </summary>    
    TalkForward,

    /// <summary>
    /// ILTASS speech noise is applied.
    /// </summary>    
    SpeechNoiseIltass,

    /// <summary>
    /// TEN noise is applied.
    /// </summary>    
    TenNoise,

    /// <summary>
    /// Microphone3 monitored on to the phones.
    /// </summary>    
    Mic3,

    /// <summary>
    /// White noise for speech is applied.
    /// </summary>    
    WhiteNoiseSpeech,

    /// <summary>
    /// Pediatric noise is applied.
    /// </summary>    
    PediatricNoise,
    Sine,
    Warble,
    PulsedWarble,
    MultiToneWarble,
    MultiToneSweptUp,
    ModulatedSingleBand,
    SinusoidalModulationOfBroadBand,
    BroadBandNoise,
    AmbientNoise,
    UsersDefinedMultiBand
  }
}

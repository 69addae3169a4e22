namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// Signal source of an output channel. Bit 28 marks the signals digitized from an input.
  /// </summary>
  public enum SignalType
  {
    Off = 0,
    Tone = 1,
    Sin = 2,
    Chirp = 3,
    UEUT = 4,
    Noise = 5,
    Speech = 6,
    Flank25 = 7,
    Flank12_5 = 8,
    Flank12_5Tone25 = 9,
    Mono2 = 10,
    MicCalibration = 11,
    FreeFieldCalibration = 12,
    Mono = 13,
    Stereo = 14,
    NarrowBand = 15,
    Polarity = 16,
    AutoOptimization = 17,
    AudiometerCalibration = 18,
    ABRXC_StimulusCalibration = 19,
    Silence = 20,
    WavFileLeft = 21,
    WavFileRight = 22,
    DigitizedContralateral = 268435456,
    DigitizedIpsilateral = 268435457,
    DigitizedContralateralAntinoise = 268435458,
    DigitizedIpsilateralAntinoise = 268435459,

    /// <summary>
    /// The names part 029's signal controller uses: no signal, the sine and the noise under
    /// their names here; the noise on one side only has no number in the code.
    /// </summary>
    None = Off,
    Sinus = Sin,
    WhiteNoise = Noise,
    WhiteNoiseL = 23,
    WhiteNoiseR = 24
  }
}

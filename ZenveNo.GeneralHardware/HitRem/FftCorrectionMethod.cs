namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// How FFT band energies are corrected.
  /// </summary>
  public enum FftCorrectionMethod
  {
    None,
    OctaveSPL11_94,
    OctaveSPL24,
    ThirdOctave,
    SixthOctave
  }
}

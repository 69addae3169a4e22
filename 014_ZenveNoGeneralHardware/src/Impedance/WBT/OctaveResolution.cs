namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// Avaible frequency resolution for the wideband tests
  /// Do not change the values as they are used in the firmware!
  /// </summary>
  public enum OctaveResolution
  {
    /// <summary>
    /// Values are firmware codes; for example, Oct_1_3 is 8 and Oct_1_1 is 24.
    /// </summary>
    Oct_1_24 = 1,
    Oct_1_12 = 2,
    Oct_1_6 = 4,
    Oct_1_3 = 8,
    Oct_1_2 = 12,
    Oct_1_1 = 24
  }
}

namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// 226/678 or 800/1000 Hz double probetone?
  /// </summary>
  public enum WideBandTympFrequency
  {
    /// <summary>
    /// Single-tone codes are 0 to 3, and double probe tones start at 0x100.
    /// </summary>
    Tymp226Hz = 0,
    Tymp678Hz = 1,
    Tymp800Hz = 2,
    Tymp1000Hz = 3,
    Tymp226_2000Hz = 0x100,
    Tymp795_2000Hz = 0x101
  }
}

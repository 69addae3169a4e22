namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// The wide-band result of one pressure step.
  /// </summary>
  public class WideBandTympSinglePressure
  {
  }
}

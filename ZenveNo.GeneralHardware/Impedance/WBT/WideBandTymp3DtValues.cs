namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// No members are declared, so an instance holds no values.
  /// </summary>
  public class WideBandTymp3DtValues
  {
  }
}

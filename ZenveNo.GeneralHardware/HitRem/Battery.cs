namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// The battery the unit simulates for a hearing aid under test: voltage (V) and internal
  /// impedance (ohm).
  /// </summary>
  public struct Battery
  {
    public double Voltage;
    public double Impedance;

    public Battery(double voltage, double impedance)
    {
      Voltage = voltage;
      Impedance = impedance;
    }
  }
}

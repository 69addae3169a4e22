namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// Lets the caller open the pressure valve, for example to release pressure from the ear.
  /// </summary>
  public interface IValveControl
  {
    /// <summary>
    /// open valve
    /// </summary>
    void Open();
  }
}

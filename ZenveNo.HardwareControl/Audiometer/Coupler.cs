namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// Coupler of the transducer, sent with the selected transduction.
  /// </summary>
  public enum Coupler
  {
    None = 0
  }
}

namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// A pulse or tone went on (true) or off.
  /// </summary>
  public delegate void PulseChangeDelegate(bool state);
}

namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// The level (dB) of the VU meter input.
  /// </summary>
  public delegate void VuMeterDataDelegate(double level);
}

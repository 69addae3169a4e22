namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// A level (dB) changed.
  /// </summary>
  public delegate void LevelChangedDelegate(double level);
}

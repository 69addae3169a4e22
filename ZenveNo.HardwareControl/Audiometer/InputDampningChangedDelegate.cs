namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// The damping (dB) of an analog input changed.
  /// </summary>
  public delegate void InputDampningChangedDelegate(double inputDamping);
}

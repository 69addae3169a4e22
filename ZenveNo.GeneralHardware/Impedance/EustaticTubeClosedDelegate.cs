namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// Parameterless, so the event carries no measurement data.
  /// </summary>
  public delegate void EustaticTubeClosedDelegate();
}

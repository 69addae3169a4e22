namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// PC controlled shoulder box button strip event
  /// 
  /// Enables (customer controlled shoulder box button strip) Measuring Device control
  /// </summary>
  public delegate void ShoulderBoxButtonPushedDeletage();
}

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// tympanometry result
  /// </summary>
  public delegate void TympResultDelegate (double peakPressure, double peakCompliance, double volumeGradient, double pressureGradient);
}

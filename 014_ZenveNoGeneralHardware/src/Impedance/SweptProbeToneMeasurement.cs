namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// new result of a swept probe tone measurement
  /// </summary>
  public delegate void NewSweptProbeToneMeasurementDelegate(int frequency, double impedance, double phase);

  /// <summary>
  /// crossover frequency determined by the swept probe tone measurement
  /// </summary>
  public delegate void SweptProbeToneResultDelegate(int crossOverFrequency);
}

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// new result of a decay measurement
  /// </summary>
  public delegate void NewDecayMeasurementDelegate(double decay);

  /// <summary>
  /// new result of a patulous eustachian tube function measurement
  /// </summary>
  public delegate void NewEtfPatulousMeasurementDelegate(int time, double compliance);

  /// <summary>
  /// new result of a perforated eustachian tube function measurement
  /// </summary>
  public delegate void NewEtfPerforatedMeasurementDelegate(int time, double pressure);

  /// <summary>
  /// new result of a latency measurement
  /// </summary>
  public delegate void NewLatencyMeasurementDelegate(double latency);

  /// <summary>
  /// new result of a reflex measurement
  /// </summary>
  public delegate void NewReflexMeasurementDelegate(int time, double impedance, double stimulusLevel, double pressureLevel);

  /// <summary>
  /// new result of a tympanometry measurement
  /// </summary>
  public delegate void NewTympMeasurementDelegate(double pressure, double impedance, double phase);

  /// <summary>
  /// pressure the pump should change to
  /// </summary>
  public delegate void ReflexPressureLevelDelegate(double pressureLevel);

  /// <summary>
  /// reflex was detected at the given level and pressure
  /// </summary>
  public delegate void ReflexStartDelegate(double level, double pressure);

  /// <summary>
  /// new ear volume measured
  /// </summary>
  public delegate void TympEarVolumeDelegate(double volume);

  /// <summary>
  /// new pressure measured
  /// </summary>
  public delegate void TympPressureDelegate(double actualPressure, double targetPressure);
}

namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// Base of every device measurement; EndMeasurement is called once with the result when the
  /// measurement ends.
  /// </summary>
  public interface IMeasurement
  {
    /// <summary>
    /// Bits 16 to 30 name the measurement family.
    /// </summary>
    uint MeasurementId { get; }
    bool Running { get; }
    EndMeasurementDelegate EndMeasurement { get; set; }
    void Start();
    void Stop();
  }
}

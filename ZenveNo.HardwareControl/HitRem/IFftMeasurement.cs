namespace ZenveNo.HardwareControl.HitRem
{
  public interface IFftMeasurement : IMeasurement
  {
    double FrequencyStep { get; }
    int PointCount { get; }
    int SingleMeasurementTime { get; }
    int AverageCount { get; set; }
    FftWindow FftWindow { get; set; }
    /// <summary>
    /// Assigning with = drops the earlier handler. Use += to keep it.
    /// </summary>
    FftMeasurementDelegate NewMeasurement { get; set; }
    FftMeasurementDelegate NewRawMeasurement { get; set; }
  }
}

namespace ZenveNo.HardwareControl.HitRem
{
  public interface ISingleFrequencyMeasurement : IMeasurement
  {
    /// <summary>
    /// Same delegate type as ISweepOctaveMeasurement's NewMeasurement.
    /// </summary>
    FrequencyMeasurementDelegate NewMeasurement { get; set; }
  }
}

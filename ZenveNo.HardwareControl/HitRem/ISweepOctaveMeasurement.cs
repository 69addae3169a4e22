namespace ZenveNo.HardwareControl.HitRem
{
  public interface ISweepOctaveMeasurement : IMeasurement
  {
    SweepResolution Resolution { get; set; }
    /// <summary>
    /// The start and stop frequencies are whole numbers. Resolution is set separately from them.
    /// </summary>
    int StartFrequency { get; set; }
    int StopFrequency { get; set; }
    FrequencyMeasurementDelegate NewMeasurement { get; set; }
  }
}

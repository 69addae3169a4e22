namespace ZenveNo.HardwareControl.HitRem
{
  public interface IFftMultiInputsMeasurement : IMeasurement
  {
    double FrequencyStep { get; }
    int PointCount { get; }
    int SingleMeasurementTime { get; }
    int AverageCount { get; set; }
    FftWindow FftWindow { get; set; }
    /// <summary>
    /// An array, so there is one input control for each measured input.
    /// </summary>
    IMeasureInputControl[] MeasureInputControls { get; }
    FftMultiInputsMeasurementDelegate NewMeasurement { get; set; }
    FftMultiInputsMeasurementDelegate NewRawMeasurement { get; set; }
    void RestartAverage();
  }
}

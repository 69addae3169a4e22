namespace ZenveNo.HardwareControl.HitRem
{
  public interface ITripleFrequencyMeasurement : IMeasurement
  {
    /// <summary>
    /// Three separate properties, not an array, so there are always exactly three frequencies.
    /// </summary>
    int Frequency1 { get; set; }
    int Frequency2 { get; set; }
    int Frequency3 { get; set; }
    SimpleMeasurementDelegate NewMeasurement { get; set; }
  }
}

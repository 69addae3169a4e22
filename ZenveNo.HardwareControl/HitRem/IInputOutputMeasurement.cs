namespace ZenveNo.HardwareControl.HitRem
{
  public interface IInputOutputMeasurement : IMeasurement
  {
    double StartLevel { get; set; }
    double StopLevel { get; set; }
    int MeasurePoints { get; set; }
    /// <summary>
    /// A property, not an event: a plain assignment replaces the handler that was set before.
    /// </summary>
    SimpleMeasurementDelegate NewMeasurement { get; set; }
  }
}

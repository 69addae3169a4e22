namespace ZenveNo.HardwareControl.HitRem
{
  public interface IRmsMeterControl
  {
    IMeasureInputControl MeasureInputControl { get; }
    /// <summary>
    /// A property, not an event: a plain assignment replaces any earlier handler.
    /// </summary>
    RmsMeterMeasurementDelegate RmsMeterMeasurement { get; set; }
  }
}

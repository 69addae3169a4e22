namespace ZenveNo.HardwareControl.HitRem
{
  public interface IRmsMeasurement : IMeasurement
  {
    /// <summary>
    /// Results come through this delegate, and assigning it drops the previous one.
    /// </summary>
    SimpleMeasurementDelegate NewMeasurement { get; set; }
  }
}

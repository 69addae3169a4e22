namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// Adds no members. Only the type tells it apart from IMeasurement.
  /// </summary>
  public interface IRawSampleMeasurement : IMeasurement
  {
  }
}

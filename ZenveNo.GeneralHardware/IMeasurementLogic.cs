namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// Grants the device to one measurement at a time; a measurement asks before it starts and
  /// gives the device back when it stops.
  /// </summary>
  public interface IMeasurementLogic
  {
    IMeasurement ActiveMeasurement { get; }
    bool RequestStart(IMeasurement measurement);
    bool RequestStart(IMonitorActivity activity);
    void StopMeasurement(IMeasurement measurement);
  }
}

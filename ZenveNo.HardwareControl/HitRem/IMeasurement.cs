using System;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;

namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// A measurement of the unit: timing and options are set first, Start sends them and runs it, EndMeasurement gets the unit's end status (0 is success).
  /// </summary>
  public interface IMeasurement
  {
    IReferenceControl ReferenceControl { get; }
    IMeasureInputControl MeasureInputControl { get; }
    bool Continuous { get; set; }
    bool CalibrationMode { get; set; }
    int MeasurementCount { get; set; }
    int SettleTime { get; set; }
    int SettleCycles { get; set; }
    int AverageTime { get; set; }
    int AverageCycles { get; set; }
    int ContinuousDelay { get; set; }
    int PreconditionTime { get; set; }
    int ReadOutTime { get; set; }
    bool IgnoreNoise { get; set; }
    bool UseRmsMeter { get; set; }
    Battery BatterySimulator { get; set; }
    EndMeasurementDelegate EndMeasurement { get; set; }
    WarningDelegate Warning { get; set; }
    BatteryCurrentDelegate BatteryMeasurement { get; set; }
    ReferenceDataDelegate NewReferenceData { get; set; }
    bool FirmwareSupportsMeasurement(ref Exception exception);
    void Start();
    void Stop();
  }
}

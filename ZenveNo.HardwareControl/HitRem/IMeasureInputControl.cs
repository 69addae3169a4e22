using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;

namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// The input a measurement reads, with its microphone calibration curve.
  /// </summary>
  public interface IMeasureInputControl
  {
    IInput Input { get; set; }
    void SendCalibration(CorrectionCurve curve);
    void SetMaxLevel(MaxLevels maxLevels);
  }
}

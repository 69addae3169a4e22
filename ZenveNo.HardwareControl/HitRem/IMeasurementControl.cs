using ZenveNo.HardwareControl.Hardware;

namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// Creates the measurements (T is one of the measurement interfaces of this namespace).
  /// </summary>
  public interface IMeasurementControl
  {
    T CreateMeasurement<T>() where T : IMeasurement;
    double LinearizationFrequencyStep { get; }
    double GeneralReferenceLevel { get; }
    void SetBatteryHardwareCalibration(int voltageMeasPoints, double voltageMeasFrequency, int currentMeasPoints, double currentMeasFrequency);
    int[] AssignInputs(params MicrophoneInput[] microphoneInputs);
  }
}

using ZenveNo.HardwareControl.Hardware;

namespace ZenveNo.HardwareControl.Audiometer
{
  public interface IVuMeter
  {
    bool Active { get; set; }
    /// <summary>
    /// Two kinds of source: an analog input, or a wave-file signal. Each is paired with an output.
    /// </summary>
    void SetAnalogInput(IInput input, IOutput output);
    void SetWaveFileInput(SignalType signalType, IOutput output);
    event VuMeterDataDelegate VuMeterData;
  }
}

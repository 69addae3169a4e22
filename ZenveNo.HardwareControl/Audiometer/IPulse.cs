using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.HardwareControl.Audiometer
{
  public interface IPulse
  {
    bool UseSharedPulsing { get; set; }
    PulseMode PulseMode { get; set; }
    PulseType PulseType { get; set; }
    int PulseOnTime { get; set; }
    int PulseOffTime { get; set; }
    int PulseDelayTime { get; set; }
    bool AmPulseOn { get; set; }
    double AmPulseLevel { get; set; }
    /// <summary>
    /// Takes the pulse type as an argument, so it can be asked about a type other than the current
    /// PulseType.
    /// </summary>
    double FindExtraLevel(PulseType type, double signalLevel);
    void Apply();
    event PulseChangeDelegate ToneSwitchPulseChange;
    event PulseChangeDelegate AmPulseChange;
  }
}

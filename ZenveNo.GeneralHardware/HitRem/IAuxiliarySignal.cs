using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// An auxiliary signal played on the audiometer hardware during a HitRem measurement.
  /// </summary>
  public interface IAuxiliarySignal
  {
    bool Active { get; set; }
    double InputDamping { get; set; }
    double Level { get; set; }
    SignalType SignalType { get; set; }
    void Setup();
    void Start();
    void AfterStart();
    void Stop();
    event VuMeterDelegate VuMeterData;
  }
}

using ZenveNo.GeneralHardware.Audiometer.Calibration;

namespace ZenveNo.HardwareControl.Audiometer
{
  public interface IFilter
  {
    FilterType Filter { get; set; }
    TransducerType TransducerType { get; set; }
    Coupler Coupler { get; set; }
    /// <summary>
    /// Takes one frequency and its attenuation in dB per call.
    /// </summary>
    void SetHearingLossLevel(int frequency, double attenuationDB);
    void Apply();
  }
}

using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.HardwareControl.Audiometer
{
  public interface IToneSwitch
  {
    bool Mute { get; set; }
    bool ToneSwitch { get; set; }
    ToneSwitchMode Mode { get; set; }
    int ToneSwitchTime { get; set; }
    void SetToneSwitchWhenDone(bool value);
    /// <summary>
    /// Sets the value and the mode in one call instead of two property writes.
    /// </summary>
    void SetToneSwitchAndMode(bool value, ToneSwitchMode toneSwitchMode);
  }
}

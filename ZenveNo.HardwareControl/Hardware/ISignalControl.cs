namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// The signal source of an output channel.
  /// </summary>
  public interface ISignalControl
  {
    SignalType SignalType { get; set; }
    IInput InputChannel { get; set; }
    int MasterChannel { get; set; }
    int Frequency { get; set; }
    double WarbleFrequency { get; set; }
    double WarbleIntensity { get; set; }
    void ApplyWarble();
  }
}

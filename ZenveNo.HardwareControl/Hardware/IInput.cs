namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// One input channel of the unit and the microphone on it.
  /// </summary>
  public interface IInput
  {
    int Index { get; }
    MicrophoneInput Input { get; set; }
  }
}

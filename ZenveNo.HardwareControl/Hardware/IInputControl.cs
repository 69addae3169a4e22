using System.Collections.Generic;

namespace ZenveNo.HardwareControl.Hardware
{
  public interface IInputControl
  {
    IInput this[int index] { get; }
    IEnumerable<IInput> Inputs { get; }
    IEnumerable<SignalType> SupportedSignals { get; }
    MicrophoneInput[] SupportedInputs { get; }
    int NumberOfInputChannels { get; }
    /// <summary>
    /// Returned as an int, so callers get a whole number with no fraction.
    /// </summary>
    int GetHardwareInputCalibrationVoltage();
  }
}

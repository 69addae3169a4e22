/*
 * Exposes a fixed set of four microphone input channels that share one command sender. It also
 * gives fixed lists of supported signal types and inputs, and a calibration voltage chosen from
 * the device's hardware version. The constructor builds every channel up front. The indexer and
 * Inputs hand out those same channel objects, and Connect later connects each of them in index
 * order.
 */
using System.Collections.Generic;
using ZenveNo.HardwareControl.Hardware;
using CalrodorHardwareControl;
using Inputs;
using Communication;
using StandardCommunication;

namespace App.Hardware.Inputs
{
  internal class InputControl2 : HardwareConnection, ZenveNo.HardwareControl.Hardware.IInputControl
  {
    public const int InputChannelCount = 4;
    private readonly MicrophoneInputChannel[] inputs;
    private readonly CalrodorDevice device;

    public InputControl2(
      CalrodorDevice device,
      CommandSender sender)
      : base(sender)
    {
      // The array size, the loop and NumberOfInputChannels all use InputChannelCount, so the
      // indexer and counts agree.
      inputs = new MicrophoneInputChannel[InputChannelCount];
      this.device = device;
      for (int index = 0; index < InputChannelCount; ++index)
        inputs[index] = new MicrophoneInputChannel(sender, index);
    }

    public IInput this[int index]
    {
      get
      {
        // Valid indexes are 0 to 3; any other index throws IndexOutOfRangeException from the array
        // access.
        return inputs[index];
      }
    }

    public IEnumerable<IInput> Inputs
    {
      get
      {
        // Returns the backing array itself, so callers get the live channel objects rather than
        // copies.
        return inputs;
      }
    }

    public IEnumerable<SignalType> SupportedSignals
    {
      get
      {
        yield return SignalType.DigitizedContralateral;
        yield return SignalType.DigitizedIpsilateral;
        yield return SignalType.DigitizedContralateralAntinoise;
        yield return SignalType.DigitizedIpsilateralAntinoise;
        yield return (SignalType) 4;
        yield return (SignalType) 5;
        yield return (SignalType) 6;
        yield return (SignalType) 10;
        yield return (SignalType) 11;
        yield return (SignalType) 12;
        yield return (SignalType) 268435468;
        yield return (SignalType) 18;
        yield return (SignalType) 19;
        yield return (SignalType) 20;
        yield return (SignalType) 21;
      }
    }

    public ZenveNo.HardwareControl.Hardware.MicrophoneInput[] SupportedInputs
    {
      get
      {
        // A new array is built on each call, so a caller that changes it does not affect later
        // results.
        return new ZenveNo.HardwareControl.Hardware.MicrophoneInput[7]
        {
          (MicrophoneInput) 0,
          (MicrophoneInput) 1,
          (MicrophoneInput) 2,
          (MicrophoneInput) 3,
          (MicrophoneInput) 4,
          (MicrophoneInput) 5,
          (MicrophoneInput) 257
        };
      }
    }

    public int GetHardwareInputCalibrationVoltage()
    {
      // Any build number of 1 or more returns 10; a lower one, for example 0, returns 50.
      if (device.GetHardwareVersion().Build >= 1)
        return 10;
      return 50;
    }

    public int NumberOfInputChannels
    {
      get
      {
        return InputChannelCount;
      }
    }

    public override void Connect()
    {
      MicrophoneInputChannel[] channels = inputs;
      for (int index = 0; index < channels.Length; ++index)
        channels[index].Connect();
    }
  }
}

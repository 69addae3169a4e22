/*
 * Reports the output side of the hardware: five output channels, a shared fixed list of supported
 * transducer values, and no wave-file control or fixed channel mapping. Connect resets signal
 * routing on the connection, sends one configuration command, and only then connects each output
 * channel. The channels therefore start from a reset, configured state. Two internal accessors
 * hand out the channel and bank arrays to other code in the same assembly.
 */
using System.Collections.Generic;
using ZenveNo.HardwareControl.Hardware;
using Outputs;
using Communication;
using SignalControls;
using StandardCommunication;

namespace App.Hardware.Outputs
{
    using CommandCode;

  internal partial class OutputControl : HardwareConnection, ZenveNo.HardwareControl.Hardware.IOutputControl
  {
    public const int OutputChannelCount = 5;
    public const short ConfigureOutputCommand = 31;
    /// <summary>
    /// Static and shared: SupportedOutputs returns this same instance to every caller, so changing
    /// its elements changes what all callers see.
    /// </summary>
    private static readonly OutputTransducer[] supportedOutputs = new OutputTransducer[29]
    {
      (OutputTransducer) 0,
      (OutputTransducer) 1,
      (OutputTransducer) 2,
      (OutputTransducer) 3,
      (OutputTransducer) 4,
      (OutputTransducer) 5,
      (OutputTransducer) 6,
      (OutputTransducer) 7,
      (OutputTransducer) 8,
      (OutputTransducer) 9,
      (OutputTransducer) 10,
      (OutputTransducer) 11,
      (OutputTransducer) 12,
      (OutputTransducer) 512,
      (OutputTransducer) 513,
      (OutputTransducer) 529,
      (OutputTransducer) 530,
      (OutputTransducer) 515,
      (OutputTransducer) 516,
      (OutputTransducer) 768,
      (OutputTransducer) 769,
      (OutputTransducer) 1024,
      (OutputTransducer) 1025,
      (OutputTransducer) 1026,
      (OutputTransducer) 1027,
      (OutputTransducer) 1040,
      (OutputTransducer) 1041,
      (OutputTransducer) 1042,
      (OutputTransducer) 1043
    };
    private readonly OutputChannel[] outputs;
    private readonly SignalChannel[] outputBanks;

    public IOutput this[int index]
    {
      get
      {
        return outputs[index];
      }
    }

    public IEnumerable<IOutput> Outputs
    {
      get
      {
        return outputs;
      }
    }

    public OutputTransducer[] SupportedOutputs
    {
      get
      {
        return supportedOutputs;
      }
    }

    public int NumberOfOutputChannels
    {
      get
      {
        return OutputChannelCount;
      }
    }

    public IWaveFileControl WaveFile
    {
      get
      {
        return null;
      }
    }

    public IDictionary<OutputTransducer, int> FixedChannelMapping
    {
      get
      {
        // A new empty dictionary is built on each call, so entries a caller adds are not kept.
        return new Dictionary<OutputTransducer, int>();
      }
    }

    public override void Connect()
    {
      SignalChannel.ResetRouting(connection);
      // The first value sent equals ConfigureOutputCommand. This send comes after the routing
      // reset and before any channel connects.
      connection.SendValues((CommandCode) 1537, new object[] { (short) 31, 0, 12000, 12000, 12000, 12000, 12000 });
      foreach (OutputChannel outputChannel in outputs)
        outputChannel.Connect();
    }

    internal OutputChannel[] GetOutputChannels()
    {
      return outputs;
    }

    internal SignalChannel[] GetOutputBanks()
    {
      return outputBanks;
    }
  }
}

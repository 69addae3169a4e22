using System.Collections.Generic;

namespace ZenveNo.HardwareControl.Hardware
{
  public interface IOutputControl
  {
    IOutput this[int index] { get; }
    IEnumerable<IOutput> Outputs { get; }
    OutputTransducer[] SupportedOutputs { get; }
    int NumberOfOutputChannels { get; }
    IWaveFileControl WaveFile { get; }
    /// <summary>
    /// Keyed by transducer, so each transducer maps to at most one fixed channel.
    /// </summary>
    IDictionary<OutputTransducer, int> FixedChannelMapping { get; }
  }
}

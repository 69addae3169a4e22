using System.Collections.Generic;
using ZenveNo.GeneralHardware.Impedance;
using ZenveNo.GeneralHardware.Auxiliary;

namespace  ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// Interface info about maximums
  /// </summary>
  public interface IMaximalInfo
  {
    /// <summary>
    /// frequency in Hz
    /// </summary>
    int Frequency { get; }
    /// <summary>
    /// SignalType
    /// </summary>
    SignalType SignalType { get; }
    /// <summary>
    /// max available level for the given position, frequency and signaltype in dBSPL
    /// </summary>
    int MaxLevel { get; }
  }

  /// <summary>
  /// maximal reader
  /// </summary>
  public interface IMaximalReader
  {
    /// <summary>
    /// Event thrown when new maximals available
    /// </summary>
    event NewMaximalsAvailebelDelegate NewMaximalsAvailebel;

    /// <summary>
    /// Returns all maximals from the EEPROM
    /// </summary>
    /// <param name="outputType">Signal output location</param>
    /// <returns>All min/max-level pairs from the EEPROM</returns>
    IEnumerable<IMaximalInfo> GetMaximal(OutputType outputType);
  }
}

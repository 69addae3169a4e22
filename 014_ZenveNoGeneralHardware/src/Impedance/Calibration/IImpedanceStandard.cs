using System.Collections.Generic;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// easy access to calibration standard data fetched from hardware
  /// </summary>
  public interface IImpedanceStandard
  {
    /// <summary>
    /// get a list of all frequencies of a given transducer and signaltype
    /// </summary>
    /// <param name="outputTransducer">which transducer output</param>
    /// <param name="transducerType">ID of a transducer</param>
    /// <param name="signalType">ID of the signal</param>
    /// <returns>List of frequencies</returns>
    IList<int> GetFrequencies(OutputTransducer outputTransducer, TransducerType transducerType, SignalType signalType);

    /// <summary>
    /// get the one calibration value for a standard
    /// </summary>
    /// <param name="transducerType">transducer type</param>
    /// <param name="outputTransducer">which transducer output</param>
    /// <param name="signalType">type of signal</param>
    /// <param name="frequency">frequency of signal</param>
    /// <returns>standard level in dB FS</returns>
    double GetDefaultCalibrationLevel(TransducerType transducerType, OutputTransducer outputTransducer, SignalType signalType, int frequency);

    /// <summary>
    /// get all calibration infos of one transducer type as CalibrationInfoSets in one enumerator
    /// </summary>
    /// <param name="transducerType">which tranducer type</param>
    /// <param name="outputTransducer">which transducer output</param>
    IEnumerable<CalibrationInfo> GetCalibrationInfos(TransducerType transducerType, OutputTransducer outputTransducer);
  }
}

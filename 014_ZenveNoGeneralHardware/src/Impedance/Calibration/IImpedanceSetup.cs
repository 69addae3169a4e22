using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Maps each supported output to its transducer type and manages which calibration is used for
  /// it.
  /// </summary>
  public interface IImpedanceSetup
  {
    /// <summary>
    /// Gets the supported output transducers (speakers) of the device.
    /// </summary>
    IEnumerable<OutputTransducer> SupportedOutputs { get; }

    /// <summary>
    /// Gets a transducer of the given output.
    /// </summary>
    /// <param name="output">Which output to get the transducer for.</param>
    /// <returns>Transducer of the given ouput.</returns>
    TransducerType this[OutputTransducer output] { get; }

    /// <summary>
    /// Assign the passed transducer as standard for all calibrations.
    /// </summary>
    /// <param name="outputTransducer">Transducer to be the new default.</param>
    void SetDefaultCalibrations(OutputTransducer outputTransducer);

    /// <summary>
    /// Assign to actual transducer which calibration is stored in keg.
    /// </summary>
    /// <param name="outputTransducer">Transducer to assign.</param>
    void Apply(OutputTransducer outputTransducer);
  }
}

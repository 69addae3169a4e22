/*
 * Lists the supported outputs and, per output, their transducer types and setup object, with the
 * free-field setup held separately. Apply and LoadPreCalibration act on the whole setup.
 */
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface ICalibrationSetup
  {
    IEnumerable<OutputTransducer> SupportedOutputs { get; }

    IEnumerable<TransducerType> GetSupportedTransducerTypes(OutputTransducer outputTransducer);

    ITransducerSetup GetTransducerSetup(OutputTransducer transducer);

    IFreeFieldSetup FreeFieldSetup { get; }

    void Apply();

    void LoadPreCalibration(IEnumerable<OutputTransducer> outputs);
  }
}

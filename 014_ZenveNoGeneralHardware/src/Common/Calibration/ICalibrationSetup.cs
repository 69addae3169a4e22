/*
 * Maps each supported output to a transducer type through an indexer. The cable type is exposed
 * and can be programmed together with a transducer type. Apply and Reload act on the whole setup,
 * and Apply carries a remote timeout attribute.
 */
using System.Collections.Generic;
using ZenveNo.GeneralHardware.Attributes;

namespace ZenveNo.GeneralHardware.Common.Calibration
{
  public interface ICalibrationSetup
  {
    IEnumerable<OutputTransducer> SupportedOutputs { get; }

    IEnumerable<TransducerType> GetSupportedTransducerTypes(OutputTransducer outputTransducer);

    TransducerType this[OutputTransducer output] { get; set; }

    CableType CableType { get; }

    void ProgramCableType(CableType cableType, TransducerType transducerType);

    [RemoteTimeout(20000)]
    void Apply();

    void Reload();
  }

}

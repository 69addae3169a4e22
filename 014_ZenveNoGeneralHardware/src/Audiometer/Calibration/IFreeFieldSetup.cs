/*
 * Free-field part of a calibration node: it selects a transducer type and a FreeFieldConfiguration
 * from the supported lists, and reports an angle per output.
 */
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface IFreeFieldSetup: ICalibrationNode
  {
    IEnumerable<TransducerType> SupportedTypes { get; }
    TransducerType TransducerType { get; set; }
    FreeFieldConfiguration FreeFieldConfiguration { get; set; }
    int GetFreeFieldAngle(OutputTransducer outputTransducer);
    IEnumerable<FreeFieldConfiguration> SupportedConfigurations();
  }
}

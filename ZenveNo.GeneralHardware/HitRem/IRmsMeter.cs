using System.Collections.Generic;
using ZenveNo.HardwareControl.HitRem;

namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// RMS levels of the measuring transducers.
  /// </summary>
  public interface IRmsMeter
  {
    IList<InputTransducer> MeasuringTransducers { get; set; }
    void SetChannelIndices(IList<int> value);
    event RmsMeterMeasurementDelegate RmsMeterMeasurement;
  }
}

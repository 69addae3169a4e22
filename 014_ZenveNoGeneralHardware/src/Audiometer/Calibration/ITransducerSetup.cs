/*
 * Per-output transducer type and serial text, plus a read-only Linearized flag.
 */
using System;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface ITransducerSetup
  {
    TransducerType TransducerType { get; set; }
    string Serial { get; set; }
    Boolean Linearized { get; }
  }
}

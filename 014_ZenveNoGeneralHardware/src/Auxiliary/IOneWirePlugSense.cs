/*
 * Reports whether a plug is inserted on an output, and raises insert and remove events naming that
 * output.
 */
using System;
using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IOneWirePlugSense
  {
    bool IsPlugInserted(OutputTransducer outputTransducer);
    event Action<OutputTransducer> PlugInserted;
    event Action<OutputTransducer> PlugRemoved;
  }
}

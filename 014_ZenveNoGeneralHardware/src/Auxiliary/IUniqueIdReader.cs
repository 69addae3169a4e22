/*
 * Reads a 64-bit unique id per output and reports plug state as disconnected, correct or
 * incorrect, with a matching event for each.
 */
using System;
using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IUniqueIdReader
  {
    ulong ReadUniqueId(OutputTransducer outputTransducer);
    event Action<OutputTransducer> CorrectPlugInserted;
    event Action<OutputTransducer> IncorrectPlugInserted;
    event Action<OutputTransducer> PlugRemoved;
    PlugState GetState(OutputTransducer outputTransducer);
  }
}

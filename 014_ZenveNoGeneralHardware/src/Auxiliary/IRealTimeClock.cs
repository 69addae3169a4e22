/*
 * Reads and sets the device clock as a DateTime.
 */
using System;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IRealTimeClock
  {
    DateTime DateTime { get; set; }
  }
}

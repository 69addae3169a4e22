/*
 * Bit flags for hardware faults that combine in one value, for example UsbPower plus SdCard gives
 * 18. The interface reports the current value and raises an event.
 */
using System;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  [Flags]
  public enum HardwareError
  {
    None = 0,
    HardwareFault = 1,
    UsbPower = 2,
    Supply12vCurrent = 4,
    Supply5vFail = 8,
    SdCard = 16,
    DspError = 32
  }

  public interface IHardwareErrors
  {
    HardwareError HardwareError { get; }
    event HardwareErrorDelegate HardwareErrorEvent;
  }
}

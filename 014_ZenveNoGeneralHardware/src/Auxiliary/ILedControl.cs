/*
 * Controls device LEDs in two ways: indexed groups set by a write-only bit pattern, and single
 * diodes set off, on or flashing. A single diode can optionally take a color from SupportedColors,
 * and Intensity and FlashRate are shared settings.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum LedState
  {
    LedOff = 0,
    LedOn = 1,
    LedFlash = 2
  }

  public interface ILedGroup
  {
    int DiodeCount { get; }
    int BitPattern { set; }
  }

  public interface ILedControl
  {
    int GroupCount { get; }
    ILedGroup this[int index] { get; }
    int SingleDiodeCount { get; }
    IEnumerable<int> SingleDiodeIndexes { get; }
    /// <summary>
    /// Marked obsolete: the bool overload can only switch a diode on or off, while the LedState
    /// overload also allows flashing.
    /// </summary>
    [Obsolete("Use the function SetSingleDiode(int index, LedState value)")]
    void SetSingleDiode(int index, bool value);
    void SetSingleDiode(int index, LedState value);
    void SetSingleColoredDiode(int index, LedState value, int color);
    short Intensity { get; set; }
    short FlashRate { get; set; }
    void Clear();
    IEnumerable<int> SupportedColors { get; }
  }
}

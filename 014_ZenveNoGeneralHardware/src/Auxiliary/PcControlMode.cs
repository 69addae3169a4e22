/*
 * Flag set of PC control modes that combine as bits, with a plain setter and a TrySet method
 * returning a bool.
 */
using System;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  [Flags]
  public enum PcControlMode
  {
    None = 0,
    CompleteControl = 1,
    MonitorMode = 2,
    Display = 4
  }

  public interface IPcControlMode
  {
    PcControlMode PcControlMode { get; set; }
    bool TrySetPcControlMode(PcControlMode newPcControlMode);
  }
}

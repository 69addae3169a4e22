/*
 * Carries a volume reading together with a DTFT value and the probe status.
 */
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  public delegate void VolumeDataDelegate(double volume, double DTFT, ProbeStatus probeStatus);
}

/*
 * Lists the three possible outcomes of a calibration, stored as a short.
 */
using ZenveNo.GeneralHardware.Impedance;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  public enum CalibrationResult : short
  {
    /// <summary>
    /// Zero means the calibration finished.
    /// </summary>
    Complete = 0,
    Error = 1,
    Incomplete = 2
  }
}

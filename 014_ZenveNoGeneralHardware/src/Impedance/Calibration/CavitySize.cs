/*
 * Lists the cavity sizes a volume calibration can use.
 */
namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  public enum CavitySize : int
  {
    /// <summary>
    /// Each value is the named volume times 1000, so Vol0_2mL is 200.
    /// </summary>
    Vol0_2mL = 200,
    Vol0_5mL = 500,
    Vol2_0mL = 2000,
    Vol5_0mL = 5000
  }
}

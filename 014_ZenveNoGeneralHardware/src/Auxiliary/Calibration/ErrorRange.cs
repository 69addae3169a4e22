/*
 * Three-way range result numbered 1 to 3, so 0 matches no member.
 */
namespace ZenveNo.GeneralHardware.Auxiliary.Calibration
{
  public enum ErrorRange
  {
    ToLow = 1,

    InRange = 2,

    ToHigh = 3
  }
}

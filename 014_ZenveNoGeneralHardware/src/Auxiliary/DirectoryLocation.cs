/*
 * Named storage folders with fixed values from 0 to 5.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum DirectoryLocation
  {
    Application = 0,
    Calibration = 1,
    WaveFiles = 2,
    User = 3,
    ClientData = 4,
    UserWaveFiles = 5
  }
}

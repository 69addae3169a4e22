namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  /// <summary>
  /// The level limit of one frequency.
  /// </summary>
  public class LevelInfo
  {
  }
}

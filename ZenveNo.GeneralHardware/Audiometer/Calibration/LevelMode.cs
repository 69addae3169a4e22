namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public enum LevelMode
  {
    /// <summary>
    /// HL is 0, so an unset LevelMode reads as HL.
    /// </summary>
    HL,
    SPL
  }
}

using System;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  /// <summary>
  /// Bit flags; values from 128 up need a newer device driver.
  /// </summary>
  [Flags]
  public enum FilterType
  {
    None = 0,
    HighPass = 1,
    FreeFieldEqualizedHL = 2,
    FlatWithHearingAid1 = 4,
    FlatWithHearingAid3 = 8,
    FlatWithHearingAid4 = 16,
    FlatWithHearingAid5 = 32,
    FlatWithHearingAid6 = 64,
    HearingLosses = 128
  }
}

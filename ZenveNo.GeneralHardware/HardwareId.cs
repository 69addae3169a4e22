namespace ZenveNo.GeneralHardware
{
  public enum HardwareId
  {
    /// <summary>
    /// Values count from 0 in declared order, so inserting a member renumbers those after it.
    /// </summary>
    Affinity,
    Affinity2,
    Equinox,
    Equinox2,
    Callisto,
    NeptuneRev1,
    NeptuneRev2,
    DaytonaRev1,
    MarsRev1,
    LandetorC,
    LandetorCS,
    LandetorCs3,
    At235,
    Landetor,
    LandetorMobile,
    PS_MA_3,
    MA_PRO,
    AMP_1,
    Ares3301,
    Apollo
  }
}

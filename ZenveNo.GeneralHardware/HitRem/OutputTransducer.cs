namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// Transducer a HitRem signal plays on (NONE and None are the same: no transducer).
  /// </summary>
  public enum OutputTransducer
  {
    NONE = 0,
    None = NONE,
    SideLeft = 1,
    SideRight = 2,
    SpeakerLeft = 3,
    SpeakerRight = 4,
    TdhInsert = 5,
    HDA200 = 6,
    B81 = 7,
    ER2 = 8,
    PRIMOCOM = 9,
    SBX10 = 10,
    SBX20 = 11
  }
}

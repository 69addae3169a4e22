namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// Kind of file a HitRem module writes.
  /// </summary>
  public enum FileType
  {
    HitRemSummary = 0
  }
}

namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// A handler receives only the WarningCode, with no other context.
  /// </summary>
  public delegate void WarningDelegate(WarningCode warning);
}

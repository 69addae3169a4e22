namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// Carries no data, so a handler has to query whatever state it needs.
  /// </summary>
  public delegate void ReloadedDelegate();
}

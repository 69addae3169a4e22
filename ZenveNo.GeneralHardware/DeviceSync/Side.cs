namespace ZenveNo.GeneralHardware.DeviceSync
{
  /// <summary>
  /// No members are declared, so every Side value is unnamed.
  /// </summary>
  public enum Side
  {
  }
}

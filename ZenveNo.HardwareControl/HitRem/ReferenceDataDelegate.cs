namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// Reference data of a run; null when the driver does not deliver it.
  /// </summary>
  public delegate void ReferenceDataDelegate(byte[] data);
}

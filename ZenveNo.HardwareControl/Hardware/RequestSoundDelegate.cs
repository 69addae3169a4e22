namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// Fills the buffer with the next sound bytes for the unit.
  /// </summary>
  public delegate void RequestSoundDelegate(byte[] buffer);
}

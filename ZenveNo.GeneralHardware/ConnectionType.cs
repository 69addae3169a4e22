namespace ZenveNo.GeneralHardware
{
  public enum ConnectionType
  {
    /// <summary>
    /// None is 0, so an unset ConnectionType reads as None.
    /// </summary>
    None,
    Simulated,
    Usb
  }
}

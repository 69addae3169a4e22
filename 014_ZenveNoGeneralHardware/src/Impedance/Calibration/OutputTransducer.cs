namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// transducer outputs of the device
  /// </summary>
  public enum OutputTransducer : short
  {
    /// <summary>
    /// Values are single bits, so outputs can be combined as a mask; Off is zero.
    /// </summary>
    Off = 0,
    ProbeIpsi = 1,
    ContraPhone = 4,
    ContraPhone2 = 8,
    Headset1Left = 16,
    Headset1Right = 32
  }
}

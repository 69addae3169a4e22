namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// routing of the two channels to the shoulder box outputs
  /// </summary>
  public enum ShoulderBoxOutputSwitch : int
  {
    /// <summary>
    /// Routing of both channels in one value; the names give the routing, and the numbers are
    /// device codes rather than flags.
    /// </summary>
    Ch1_Ipsi_Ch2_PropTone = 0,
    Ch1_Ipsi_Ch2_Right = 1,
    Ch1_Ipsi_Ch2_Off = 5,
    Ch1_ContraLeft_Ch2_PropTone = 8,
    Ch1_ContraLeft_Ch2_ContraRight = 9,
    Ch1_Off_Ch2_PropTone = 10,
    Ch1_Off_Ch2_ContraRight = 11,
    Ch1_ContraLeft_Ch2_Off = 13,
    Ch1_Off_Ch2_Off = 15
  }
}

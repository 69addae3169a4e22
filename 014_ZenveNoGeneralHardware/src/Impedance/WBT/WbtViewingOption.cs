namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// View area above graph
  /// </summary>
  public enum WbtViewingOption
  {
    /// <summary>
    /// show susceptance 
    /// </summary>
    ShowY = 0x0001,
    /// <summary>
    /// show conductance 
    /// </summary>
    ShowG = 0x0002,
    /// <summary>
    /// show angle
    /// </summary>
    ShowB = 0x0004,
    /// <summary>
    /// show phase
    /// </summary>
    Phase = 0x0008,
    /// <summary>
    /// show absorbance
    /// </summary>
    Absorbance = 0x0010,
    /// <summary>
    /// show compensated values
    /// </summary>
    Compensated = 0x0020,
  };
}

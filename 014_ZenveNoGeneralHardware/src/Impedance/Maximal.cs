using ZenveNo.GeneralHardware.Impedance;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// event delegate that is called whenever a new maximal value is displayable,
  /// e.g. after pressing the drive button 
  /// </summary>
  /// <param name="shoulderBoxStatus">
  /// shoulder box status contains the actually supported features for the attached shoulder box
  /// </param>
  public delegate void NewMaximalsAvailebelDelegate(ShoulderBoxStatus shoulderBoxStatus);

  /// <summary>
  /// type of the given output
  /// </summary>
  public enum OutputType
  {
    /// <summary>
    /// ipsi => headset to patient
    /// </summary>
    Ipsi = 0,
    /// <summary>
    /// contra => headplate to patient
    /// used with old shoulder box or titan with very old shoulderbox connector (black, analog)
    /// </summary>
    ContraBox = 1,
    /// <summary>
    /// contra => headplate to patient (supported with new maximals since september 2008)
    /// </summary>
    ContraMainBoard = 2
  };
}

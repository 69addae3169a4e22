namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// PC controlled shoulder box button strip event (Enables customer 
  /// controlled shoulder box button strip measuring device control)
  /// </summary>
  public interface IShoulderBoxButton
  {
    /// <summary>
    /// Event is raised whenever the customer presses button on the button strip
    /// </summary>
    event ShoulderBoxButtonPushedDeletage ShoulderBoxButtonPushed;
  }
}

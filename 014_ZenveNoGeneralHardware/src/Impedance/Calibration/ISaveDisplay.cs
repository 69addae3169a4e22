namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// interface for container which saves display settings
  /// </summary>
  public interface ISaveDisplay
  {
    /// <summary>
    /// Saves the paramters of the display settings.
    /// </summary>
    void Save();
    /// <summary>
    /// Forces the savedisplay object to do not show the message boxes.
    /// The client titan then handles the pcControlled mode
    /// </summary>
    /// <param name="pcControled"></param>
    void SetPcControledMode(bool pcControled);
  }
}

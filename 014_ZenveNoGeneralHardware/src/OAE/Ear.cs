namespace ZenveNo.GeneralHardware.OAE
{
  /// <summary>
  /// which ear is measured (to indicate if activation light blinks)
  /// </summary>
  public enum Ear
  {
    /// <summary>
    /// None is the default value, meaning no ear is selected.
    /// </summary>
    None,
    Right,
    Left
  }
}

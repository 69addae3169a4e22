namespace ZenveNo.GeneralHardware.OAE
{
  /// <summary>
  /// Typedef for the implied error codes
  /// </summary>
  public enum ErrorCode
  {
    /// <summary>
    /// No error detected
    /// </summary>
    NoError = 0,
    /// <summary>
    /// Undefined error has occured
    /// </summary>
    UndefinedError = -1,
    /// <summary>
    /// Too much noise
    /// </summary>
    TooMuchNoise = 1,
    /// <summary>
    /// Not used!!
    /// </summary>
    ProbeRemovedFromEarUnderTest = 5,
  }
}

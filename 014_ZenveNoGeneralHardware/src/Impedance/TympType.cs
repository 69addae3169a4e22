using ZenveNo.GeneralHardware.Impedance;

namespace ZenveNo.GeneralHardware.Impedance
{  
  /// <summary>
  /// enum determines the type of tympanogram
  /// </summary>
  /// <remarks>
  /// >= 131073 | +2 | +4 = [131075,131077] old ETF!!!
  /// driving converter
  /// </remarks>
  public enum TympType
  {
    /// <summary>
    /// standard low up high down
    /// </summary>
    Normal = 1, 
    /// <summary>
    /// low up
    /// </summary>
    Reversed = 2,
    /// <summary>
    /// old eustatic tube measurement
    /// </summary>
    EtfNonPerforated = 7
  };
}

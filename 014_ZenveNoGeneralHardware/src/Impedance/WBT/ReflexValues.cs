using ZenveNo.GeneralHardware.Impedance;

namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// start/stop conditions
  /// </summary>
  public enum StartStopMode
  {
    /// <summary>
    /// automatic
    /// </summary>
    Auto,
    /// <summary>
    /// manual
    /// </summary>
    Manual
  }

  /// <summary>
  /// callback delegates wbt reflex
  /// </summary>
  public delegate void ReflexStartDelegate(double level, double pressure);
  /// <summary>
  /// callback for end of subreflexes. It tells the mean and standard deviation of the area above
  /// each subreflex
  /// </summary>
  /// <param name="reflexDetected">bool -> reflex detected</param>
  /// <param name="meanOfArea">mean -> mean of area over time</param>
  /// <param name="deviation">sd -> standard deviation of area over time</param>
  public delegate void EndOfSubReflexDelegate(bool reflexDetected, double meanOfArea, double deviation);
}

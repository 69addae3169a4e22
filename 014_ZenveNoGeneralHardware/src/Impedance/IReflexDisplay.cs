namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// display settings of a reflex measurement
  /// </summary>
  public interface IReflexDisplay
  {
    /// <summary>
    /// maximum of the display scale
    /// </summary>
    double MaxScale { get; set; }
    /// <summary>
    /// display the reflex in positive direction
    /// </summary>
    bool DisplayPositive { get; set; }
  }

  /// <summary>
  /// display settings of a measurement with several reflexes
  /// </summary>
  public interface IMultiReflexDisplay : IReflexDisplay
  {
    /// <summary>
    /// show the reflex value
    /// </summary>
    bool ShowReflexValue { get; set; }
    /// <summary>
    /// print fewer graphs
    /// </summary>
    bool ReduceNumberOfGraphsPrinted { get; set; }
  }
}

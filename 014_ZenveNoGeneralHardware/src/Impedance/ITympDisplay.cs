using ZenveNo.GeneralHardware.Impedance;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// Visibility of GradientDisplay
  /// </summary>
  public enum TympGradientDisplay : short
  {
    /// <summary>
    /// pressure gradient is shown in graph
    /// </summary>
    Pressure,
    /// <summary>
    /// volume gradient is shown in graph
    /// </summary>
    Volume
  } ;

  /// <summary>
  /// interface for a display settings container specially for tympanometry
  /// measurements
  /// </summary>
  public interface ITympDisplay
  {
    /// <summary>
    /// visibility of gradient display
    /// </summary>
    TympGradientDisplay GradientDisplay { get; set; }
    /// <summary>
    /// max x-value of normative area
    /// </summary>
    double NormativBoxXMax { get; set; }
    /// <summary>
    /// min x-value of normative area
    /// </summary>
    double NormativBoxXMin { get; set; }
    /// <summary>
    /// max y-value of normative area
    /// </summary>
    double NormativBoxYMax { get; set; }
    /// <summary>
    /// min y-value of normative area
    /// </summary>
    double NormativBoxYMin { get; set; }
  }
}

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Checks the measured ear volume against a known cavity at the given probe frequency.
  /// </summary>
  public interface IVolumeTest : IMeasurement
  {
    /// <summary>
    /// Probe tone frequency in Hz used for the volume reading.
    /// </summary>
    int Frequency { get; set; }
    /// <summary>
    /// Event is raised every time when a new volume result is available
    /// </summary>
    event VolumeDataDelegate EarVolumeMeasurement;
  }
}

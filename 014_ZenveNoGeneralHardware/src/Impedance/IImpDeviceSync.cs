using System.Xml;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// signature for a delegate used in <seealso cref="IImpDeviceSync.OnGettingRawData"/>
  /// </summary>
  /// <param name="bytes">new bytes received</param>
  public delegate void OnGettingRawData(int bytes);

  /// <summary>
  /// Synchronization interface for measurements.
  /// </summary>
  /// <remarks>
  /// This replaces the fields in ImpBase.
  /// </remarks>
  public interface IImpDeviceSync
  {
    /// <summary>
    /// Event raised on receiving bytes while measurement is running.
    /// </summary>
    event OnGettingRawData OnGettingRawData;

    /// <summary>
    /// The document to insert data into. Only valid while measurement is running.
    /// </summary>
    XmlDocument SessionDocument { get; set; }

    /// <summary>
    /// Synchronizes the given measurement with other measurements and/or with the progress bar.
    /// </summary>
    void Synchronize();
  }

  /// <summary>
  /// Interface for legacy impedance measurements
  /// </summary>
  /// replaces <see cref="ImpBase"/>
  public interface IImpLegacyMeasurement
  {
    /// <summary>
    /// Synchronization object that replaces the fields of the legacy base; its SessionDocument is
    /// only valid while a measurement runs.
    /// </summary>
    IImpDeviceSync DeviceSync { get; }
  }
}

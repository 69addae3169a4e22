using System.Xml;

namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// The unit's calibration document: Save writes it to the unit, Reload reads it back, and
  /// Export/Import move it to and from an XML file.
  /// </summary>
  public interface ICalibrationManager
  {
    void Save();
    void Reload();
    XmlDocument Export(ImportExportOption options);
    void Import(XmlElement root, ImportExportOption options);
  }
}

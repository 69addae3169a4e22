using System.Xml;

namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// A node of the calibration document; XPath locates its element and Options tells what it can
  /// import and export.
  /// </summary>
  public interface ICalibrationNode
  {
    string XPath { get; }
    ImportExportOption Options { get; }
    void Export(XmlElement node, ImportExportOption options);
    void Import(XmlElement node, ImportExportOption option);
  }
}

using System.Xml;

namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// The unit's local settings document; Reload reads it again and raises SettingsReloaded.
  /// </summary>
  public interface ILocalSettings
  {
    string LocalSettingsDirectory { get; set; }
    XmlElement Root { get; }
    void Reload();
    void Save();
    event ReloadedDelegate SettingsReloaded;
  }
}

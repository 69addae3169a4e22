using ZenveNo.License.Enumerators;

namespace ZenveNo.License
{
  /// <summary>
  /// A licence of a device or program: whether it covers a type, and its key.
  /// </summary>
  public interface ILicense
  {
    bool IsLicensed(Types primaryType, Types secondaryType);
    bool IsLicensedGeneral(GeneralTypes primaryType, GeneralTypes secondaryType);
    bool SetLicenseKey(string key);
    string GetLicenseKey();
  }
}

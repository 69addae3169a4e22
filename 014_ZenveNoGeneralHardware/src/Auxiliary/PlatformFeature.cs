/*
 * Enables, disables and queries named platform features; Undefined is 0.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum PlatformFeature
  {
    Undefined,
    StopMeasurementsOnOutOfEar
  }

  public interface IPlatformSettings
  {
    void EnableFeature(PlatformFeature feature, bool enable);
    bool IsEnabled(PlatformFeature featureName);
  }
}

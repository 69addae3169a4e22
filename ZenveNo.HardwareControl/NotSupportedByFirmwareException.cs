using System;

namespace ZenveNo.HardwareControl
{
  /// <summary>
  /// The unit's firmware is older than the version a feature needs.
  /// </summary>
  public class NotSupportedByFirmwareException : NotSupportedException
  {
    public NotSupportedByFirmwareException(string message, Version requiredVersion)
      : base(message)
    {
      RequiredVersion = requiredVersion;
    }

    public Version RequiredVersion { get; private set; }
  }
}

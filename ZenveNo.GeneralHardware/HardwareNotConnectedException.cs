using System;

namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// With no constructor of its own, the exception carries the default Exception message.
  /// </summary>
  public class HardwareNotConnectedException : Exception
  {
  }
}

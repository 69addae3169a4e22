using System;

namespace ZenveNo.GeneralHardware.Attributes
{
  /// <summary>
  /// Timeout in milliseconds for a call made remotely on the device.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public class RemoteTimeoutAttribute : Attribute
  {
    public RemoteTimeoutAttribute(int timeout)
    {
      Timeout = timeout;
    }

    public int Timeout { get; private set; }
  }
}

using System;

namespace ZenveNo.License
{
  /// <summary>
  /// The licence does not cover what was asked for.
  /// </summary>
  public class NotLicensedException : Exception
  {
    public NotLicensedException()
      : base("NotLicensed")
    {
    }
  }
}

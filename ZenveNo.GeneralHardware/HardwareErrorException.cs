using System;

namespace ZenveNo.GeneralHardware
{
  public class HardwareErrorException : Exception
  {
    public HardwareErrorException(string message, int errorCode)
      : base(message)
    {
      ErrorCode = errorCode;
    }

    /// <summary>
    /// Set only by the constructor, so it cannot change after that.
    /// </summary>
    public int ErrorCode { get; private set; }
  }
}

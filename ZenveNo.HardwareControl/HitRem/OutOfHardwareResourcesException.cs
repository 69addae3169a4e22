using System;

namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// More inputs or outputs were asked for than the unit has.
  /// </summary>
  public class OutOfHardwareResourcesException : Exception
  {
    public OutOfHardwareResourcesException(string message)
      : base(message)
    {
    }
  }
}

using System;
using ZenveNo.GeneralHardware.OAE;

namespace ZenveNo.GeneralHardware.OAE
{
  /// <summary>
  /// Delegate for BeginMeasurement
  /// </summary>
  /// <param name="testTime">Time in milliseconds</param>
  public delegate void BeginMeasurementDelegate(int testTime);
}

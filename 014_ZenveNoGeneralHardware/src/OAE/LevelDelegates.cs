using System;
using ZenveNo.GeneralHardware.OAE;

namespace ZenveNo.GeneralHardware.OAE
{
  /// <summary>
  /// Delegete for BeginLevelAdjustment
  /// </summary>
  public delegate void BeginLevelAdjustmentDelegate();
  /// <summary>
  /// Delegate for EndLevelAdjustment
  /// </summary>
  /// <param name="succeeded">Result of level adjustment</param>
  public delegate void EndLevelAdjustmentDelegate(bool succeeded);
}

namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// A block of values sent by the unit.
  /// </summary>
  public delegate void DataDelegate(double[] data);
}

namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// Zero is a successful end; any other result ends the measurement with an error.
  /// </summary>
  public delegate void EndMeasurementDelegate(int result);
}

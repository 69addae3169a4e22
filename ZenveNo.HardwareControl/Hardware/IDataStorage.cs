namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// Blocks of data stored in the unit (its calibration data).
  /// </summary>
  public interface IDataStorage
  {
    int NumberOfBlocks { get; }
    int BlockSize { get; }
    byte[] this[int index] { get; set; }
  }
}

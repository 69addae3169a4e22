using System;

namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// Pre-recorded probe levels (dB per point). Raw form: one little-endian float per point.
  /// </summary>
  public class PreRecordedData
  {
    public double[] Levels { get; set; }

    public PreRecordedData()
    {
      Levels = new double[0];
    }

    public void ReadRawData(byte[] rawData)
    {
      Levels = new double[rawData.Length / 4];
      for (int i = 0; i < Levels.Length; i++)
        Levels[i] = BitConverter.ToSingle(rawData, 4 * i);
    }

    public byte[] WriteRawData()
    {
      byte[] data = new byte[4 * Levels.Length];
      for (int i = 0; i < Levels.Length; i++)
        BitConverter.GetBytes((float)Levels[i]).CopyTo(data, 4 * i);
      return data;
    }
  }
}

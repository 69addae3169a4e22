using System;
using System.IO;

namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// A correction (dB) per frequency point of the unit's spectrum, e.g. a microphone calibration.
  /// Raw form: one little-endian float per point, as the unit takes it.
  /// </summary>
  public class CorrectionCurve
  {
    /// <summary>
    /// Points of a curve: one per bin of the 512-bin spectrum.
    /// </summary>
    public const int PointCount = 512;

    private readonly double[] values;

    /// <summary>
    /// A flat curve of one value: in dB when decibel is set, else a linear factor.
    /// </summary>
    public CorrectionCurve(double value, bool decibel)
    {
      values = new double[PointCount];
      double db = decibel ? value : 20.0 * Math.Log10(value);
      for (int i = 0; i < PointCount; i++)
        values[i] = db;
    }

    /// <summary>
    /// A curve read from its raw form.
    /// </summary>
    public CorrectionCurve(byte[] rawData)
    {
      values = new double[rawData.Length / 4];
      for (int i = 0; i < values.Length; i++)
        values[i] = BitConverter.ToSingle(rawData, 4 * i);
    }

    public int Count
    {
      get { return values.Length; }
    }

    public double this[int index]
    {
      get { return values[index]; }
      set { values[index] = value; }
    }

    /// <summary>
    /// The curve as linear factors, 10^(dB/20).
    /// </summary>
    public double[] ScaleValues
    {
      get
      {
        double[] scale = new double[values.Length];
        for (int i = 0; i < values.Length; i++)
          scale[i] = Math.Pow(10.0, values[i] / 20.0);
        return scale;
      }
    }

    public byte[] WriteRawData()
    {
      byte[] data = new byte[4 * values.Length];
      for (int i = 0; i < values.Length; i++)
        BitConverter.GetBytes((float)values[i]).CopyTo(data, 4 * i);
      return data;
    }

    public Stream WriteRawStream()
    {
      return new MemoryStream(WriteRawData(), false);
    }
  }
}

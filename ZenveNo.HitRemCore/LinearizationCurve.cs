using System.Collections.Generic;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Output linearization in dB per frequency bin; the indexer grows the curve as bins are
	/// written, and ScaleValues gives the linear factors.
	/// </summary>
	internal class LinearizationCurve
	{
		private readonly List<double> values = new List<double>();

		public double this[int index]
		{
			get { return values[index]; }
			set
			{
				while (values.Count <= index)
				{
					values.Add(0d);
				}
				values[index] = value;
			}
		}

		public double[] ScaleValues
		{
			get
			{
				double[] scale = new double[values.Count];
				for (int i = 0; i < scale.Length; i++)
				{
					scale[i] = System.Math.Pow(10d, values[i] / 20d);
				}
				return scale;
			}
		}
	}
}

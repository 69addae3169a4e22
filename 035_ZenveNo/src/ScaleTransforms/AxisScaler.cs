/*
 * Maps data values onto a drawing axis, either linearly or through base-10 logarithms, and maps
 * them back again. SetRange derives a scale and an offset from a data range and an axis length.
 * After that, Transform, the batch methods and Inverse all use (v + offset) * scale + origin, with
 * log10(v) in place of v for the logarithmic kind. SetKind changes the kind but leaves scale and
 * offset as they are, so SetRange has to be called again after a kind change. Static helpers apply
 * three scalers, one per axis, to 3D points and vectors.
 */
using System;
using System.Collections.Generic;

namespace ScaleTransforms
{
	internal class AxisScaler
	{

        #region メンバー変数

        private double scale;
        private double offset;
        private double origin;
        private ScaleKind kind;

        #endregion

        #region コンストラクタ

        public AxisScaler()
        {
            this.kind = ScaleKind.Linear;
        }

		public AxisScaler(ScaleKind kind, double scale, double offset, int origin)
		{
            this.kind = ScaleKind.Linear;
            this.kind = kind;
			this.scale = scale;
			this.offset = offset;
			this.origin = origin;
		}

		#endregion

		/// <summary>
		/// Maps min to origin and max to origin + length. For example, a linear axis with min 10,
		/// max 20, length 200 and origin 50 gets scale 20 and offset -10, so 15 maps to (15 - 10) *
		/// 20 + 50 = 150. min and max must differ.
		/// </summary>
		public void SetRange(double min, double max, double length, double origin)
		{
            if (this.kind == ScaleKind.Linear)
            {
                this.origin = origin;
                this.scale = length / (max - min);
                this.offset = -min;
            }
            else
            {
                // Both bounds must be positive here. For example, min 1, max 1000, length 300 and
                // origin 0 give scale 100 and offset 0, so 100 maps to 2 * 100 = 200.
                this.origin = origin;
                double logMin = Math.Log10(min);
                double logMax = Math.Log10(max);
                this.scale = length / (logMax - logMin);
                this.offset = -logMin;
            }
		}

		public ScaleKind Kind()
		{
			return this.kind;
		}

		public void SetKind(ScaleKind kind)
		{
			this.kind = kind;
		}

		/// <summary>
		/// Any kind other than Linear or Logarithmic throws NotSupportedException.
		/// </summary>
		public double Transform(double value)
		{
			switch (this.kind)
			{
			case ScaleKind.Linear:
				return this.TransformLinear(value);
			case ScaleKind.Logarithmic:
				return this.TransformLog(value);
			default:
				throw new NotSupportedException(StringTable.DL0LFUO7TZ(78));
			}
		}

		/// <summary>
		/// A null or empty input still clears the output list, so stale results never remain.
		/// </summary>
		public void TransformValues(IList<double> inputValues, List<double> outputValues)
		{
			if (inputValues == null || inputValues.Count == 0)
			{
				outputValues.Clear();
				return;
			}
			IList<double> list = inputValues;
			// The lock is taken on the input list itself, so other code that locks the same list
			// cannot change it while it is being read.
			lock (list)
			{
				outputValues.Clear();
				switch (this.kind)
				{
				case ScaleKind.Linear:
					foreach (double value in inputValues)
					{
						outputValues.Add(this.TransformLinear(value));
					}
					break;
				case ScaleKind.Logarithmic:
					foreach (double value2 in inputValues)
					{
						outputValues.Add(this.TransformLog(value2));
					}
					break;
				default:
					throw new NotSupportedException(StringTable.DL0LFUO7TZ(172));
				}
			}
		}

		/// <summary>
		/// The caller's array is reused when its length matches, which avoids a new allocation.
		/// Null or empty input replaces it with a zero-length array.
		/// </summary>
		public void TransformArray(double[] input, ref double[] output)
		{
			if (input == null || input.Length == 0)
			{
				output = new double[0];
				return;
			}
			if (output==null || input.Length != output.Length)
			{
				output = new double[input.Length];
			}
			switch (this.kind)
			{
			case ScaleKind.Linear:
			{
				for (int i2 = 0; i2 < input.Length; i2++)
				{
					output[i2] = this.TransformLinear(input[i2]);
				}
				return;
			}
			case ScaleKind.Logarithmic:
			{
				for (int j2 = 0; j2 < input.Length; j2++)
				{
					output[j2] = this.TransformLog(input[j2]);
				}
				return;
			}
			}
			throw new NotSupportedException(StringTable.DL0LFUO7TZ(266));
		}

		/// <summary>
		/// Undoes Transform. With the linear example above, 150 gives (150 - 50) / 20 + 10 = 15.
		/// With the logarithmic one, 200 gives 10^2 = 100.
		/// </summary>
		public double Inverse(double value)
		{
			ScaleKind current = this.kind;
			if (current==ScaleKind.Linear)
			{
				return (value - this.origin) / this.scale - this.offset;
			}
			if (current != ScaleKind.Logarithmic)
			{
				throw new NotSupportedException(StringTable.DL0LFUO7TZ(360));
			}
			return Math.Pow(10.0, (value - this.origin) / this.scale - this.offset);
		}

		private double TransformLinear(double value)
		{
			return (value + this.offset) * this.scale + this.origin;
		}

		/// <summary>
		/// Math.Log10 returns negative infinity for zero and NaN for negative values, and these
		/// pass straight through the formula.
		/// </summary>
		private double TransformLog(double value)
		{
			return (Math.Log10(value) + this.offset) * this.scale + this.origin;
		}

		/// <summary>
		/// The output is reused when both dimensions match. An input with a zero dimension yields
		/// an empty array of the same shape.
		/// </summary>
		internal void TransformGrid(double[,] input, ref double[,] output, int rowHint, int columnHint)
		{
			if (input == null)
			{
				output = new double[0, 0];
				return;
			}
			int length = input.GetLength(0);
			int length2 = input.GetLength(1);
			if (length == 0 || length2 == 0)
			{
				output = new double[length, length2];
				return;
			}
			if (output==null || output.GetLength(0) != length || output.GetLength(1) != length2)
			{
				output = new double[length, length2];
			}
			switch (this.kind)
			{
			case ScaleKind.Linear:
			{
				for (int i2 = 0; i2 < length; i2++)
				{
					for (int j2 = 0; j2 < length2; j2++)
					{
						output[i2, j2] = this.TransformLinear(input[i2, j2]);
					}
				}
				return;
			}
			case ScaleKind.Logarithmic:
			{
				for (int k = 0; k < length; k++)
				{
					for (int l = 0; l < length2; l++)
					{
						output[k, l] = this.TransformLog(input[k, l]);
					}
				}
				return;
			}
			}
			throw new NotSupportedException(StringTable.DL0LFUO7TZ(454));
		}

		internal static System.Windows.Media.Media3D.Point3D TransformPoint(AxisScaler xScale, AxisScaler yScale, AxisScaler zScale, System.Windows.Media.Media3D.Point3D point)
		{
			return new System.Windows.Media.Media3D.Point3D(xScale.Transform(point.X), yScale.Transform(point.Y), zScale.Transform(point.Z));
		}

		/// <summary>
		/// Components are mapped exactly as point coordinates are, origin and offset included.
		/// </summary>
		internal static System.Windows.Media.Media3D.Vector3D TransformVector(AxisScaler xScale, AxisScaler yScale, AxisScaler zScale, System.Windows.Media.Media3D.Vector3D vector)
		{
			return new System.Windows.Media.Media3D.Vector3D(xScale.Transform(vector.X), yScale.Transform(vector.Y), zScale.Transform(vector.Z));
		}

		/// <summary>
		/// The work is deferred, so the scalers' settings are read when the sequence is enumerated,
		/// not when this method is called.
		/// </summary>
		internal static IEnumerable<System.Windows.Media.Media3D.Point3D> ScalePoints(AxisScaler xScale, AxisScaler yScale, AxisScaler zScale, IEnumerable<System.Windows.Media.Media3D.Point3D> points)
		{
			foreach (System.Windows.Media.Media3D.Point3D point in points)
			{
				yield return new System.Windows.Media.Media3D.Point3D(xScale.Transform(point.X), yScale.Transform(point.Y), zScale.Transform(point.Z));
			}
		}

		internal static IEnumerable<System.Windows.Media.Media3D.Vector3D> ScaleVectors(AxisScaler xScale, AxisScaler yScale, AxisScaler zScale, IEnumerable<System.Windows.Media.Media3D.Vector3D> vectors)
		{
			foreach (System.Windows.Media.Media3D.Vector3D vector in vectors)
			{
				yield return new System.Windows.Media.Media3D.Vector3D(xScale.Transform(vector.X), yScale.Transform(vector.Y), zScale.Transform(vector.Z));
			}
		}
    }
}

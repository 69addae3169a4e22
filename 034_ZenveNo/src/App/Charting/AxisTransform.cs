using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.DirectX;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace App.Charting
{
	/// <summary>
	/// This class encapsulates a one-dimensional transform from data space 
	/// (double, usually) to view space (int). Transform types are Linear and 
	/// Logarithmic. It provides fast 
	/// conversion functions from data space to view space through 
	/// the ToPixel(double) method, from view space (screen) to data space
	/// through the ToValue(int) method.
	/// The transform is affine, with scale factor scale, translation factor 
	/// translation and origin origin (view = (data + translation) * scale + origin).
	/// </summary>
	internal class AxisTransform
	{
		#region declarations

		/// <summary>
		/// Scale factor
		/// </summary>
		double scale;

		/// <summary>
		/// translation factor not including origin
		/// (equals - min, or - log10(min) for the logarithmic transform)
		/// </summary>
		double translation;

		/// <summary>
		/// origin
		/// </summary>
		float origin;

		/// <summary>
		/// transformation type
		/// </summary>
		AxisScaleType.TransformType kind;

		#endregion //declarations	

		#region CONSTRUCTORS

		/// <summary>
		/// Default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AxisTransform()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="type">(i) Transformation type</param>
		/// <param name="scale">(i) Scale factor</param>
		/// <param name="translation">(i) Translation factor</param>
		/// <param name="origin">(i) Origin</param>
		/// <remarks>For a Linear transformation, 
		/// view = scale * (data + translation) + origin.
		/// For a Logarithmic transformation, 
		/// view = [ log10(data) + translation ] * scale + origin.</remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AxisTransform(AxisScaleType.TransformType type, double scale, 
			double translation, int origin)
		{
			this.kind = type;
			this.scale = scale;
			this.translation = translation;
			// The int origin widens to the float field without loss for any pixel-sized value.
			this.origin = origin;
		}

		#endregion //CONSTRUCTORS

		#region METHODS

		/// <summary>
		/// Determine the transformation from the input extrema and the output range.
		/// </summary>
		/// <param name="inputMin">(i) Input min.</param>
		/// <param name="inputMax">(i) Input max.</param>
		/// <param name="outputRange">(i) Output range.</param>
		/// <param name="outputOrigin">(i) Output origin.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Calibrate(double inputMin, double inputMax, float outputRange, float outputOrigin)
		{
			// Origin is stored before the branch, so both transform kinds share it.
			this.origin = outputOrigin;
			if (kind == AxisScaleType.TransformType.Linear)
			{
				translation = - inputMin;
				// Equal inputMin and inputMax divide by zero and make scale infinite or NaN. A
				// negative outputRange gives a negative scale, which flips the axis, for example
				// so Y grows upward on screen.
				scale = (outputRange) / (inputMax - inputMin);
			}
			else
			{
				// Both extrema must be positive. A zero or negative bound makes the logarithm
				// infinite or NaN, and so does scale.
				double logMin = System.Math.Log10(inputMin);
				double logMax = System.Math.Log10(inputMax);
				// translation holds the log of the minimum, so ToPixel and ToValue apply Log10 and
				// Pow(10, ...) around the same linear formula.
				translation = - logMin;
				scale = (outputRange) / (logMax - logMin);
			}
		}

		/// <summary>
		/// Gets or sets the transformation type.
		/// </summary>
		public AxisScaleType.TransformType Kind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return kind; }
			// Changing the kind does not recalibrate. scale and translation stay in the old space
			// until Calibrate runs again.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { kind = value; }
		}

		/// <summary>
		/// Transforms a double value from data space to view space.
		/// </summary>
		/// <param name="value">(i) Input value in data space.</param>
		/// <returns>the output value.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ToPixel(double value)
		{
			switch (kind)
			{
				case AxisScaleType.TransformType.Linear:
					return LinearToPixel(value);
				case AxisScaleType.TransformType.Logarithmic:
					return LogToPixel(value);
				default:
					// Only Linear and Logarithmic are mapped. Any other kind throws here and in
					// every conversion below.
					throw new NotSupportedException(MessageCatalog.GetString(1762));
			}
		}

		/// <summary>
		/// Transforms a List of double values from data space to view space.
		/// </summary>
		/// <param name="inputValues">(i) List of inputValues</param>
		/// <param name="outputValues">(i) List of outputValues</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ToPixels(IList<double> inputValues, List<int> outputValues)
		{
			if (inputValues == null || inputValues.Count == 0)
			{
				// A null or empty input always leaves an empty output, even when kind is
				// unsupported. outputValues itself must not be null.
				outputValues.Clear();
				return;
			}

			// Locking on the list only excludes writers that lock on the same instance; the
			// foreach still throws if the list changes in a way its enumerator detects.
			lock (inputValues)
			{
				// Cleared inside the lock, so the output holds exactly one entry per input, in
				// input order.
				outputValues.Clear();
				switch (kind)
				{
					case AxisScaleType.TransformType.Linear:
						foreach (double value in inputValues)
							outputValues.Add(LinearToPixel(value));
						break;
					case AxisScaleType.TransformType.Logarithmic:
						foreach (double value in inputValues)
							outputValues.Add(LogToPixel(value));
						break;
					default:
						throw new NotSupportedException(MessageCatalog.GetString(1856));
				}
			}
		}

		/// <summary>
		/// Transforms an array of double values from data space to view space.
		/// The output array is reallocated only when its length differs.
		/// </summary>
		/// <param name="inputValues">(i) inputValues</param>
		/// <param name="outputValues">(ref) outputValues</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ToPixelArray(double[] inputValues, ref int[] outputValues)
		{
			if (inputValues == null || inputValues.Length == 0)
			{
				// The empty case always hands back a new zero-length array instead of reusing the
				// caller's array.
				outputValues = new int[0];
				return;
			}
			
			// The caller's array is reused when the length matches, so repeated calls for a
			// same-sized series do not allocate. Earlier contents are overwritten.
			if (outputValues == null || inputValues.Length != outputValues.Length)
				outputValues = new int[inputValues.Length];

			switch (kind)
			{
				case AxisScaleType.TransformType.Linear:
					for (int i = 0; i < inputValues.Length; i++)
						outputValues[i] = LinearToPixel(inputValues[i]);
					break;
				case AxisScaleType.TransformType.Logarithmic:
					for (int i = 0; i < inputValues.Length; i++)
						outputValues[i] = LogToPixel(inputValues[i]);
					break;
				default:
					throw new NotSupportedException(MessageCatalog.GetString(1950));
			}
		}

		/// <summary>
		/// Transforms a int value from view space to data space.
		/// </summary>
		/// <param name="pixel">(i) Input value.</param>
		/// <returns>the corresponding double value in data space.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double ToValue(int pixel)
		{
			switch (kind)
			{
				case AxisScaleType.TransformType.Linear:
					// Exact inverse of LinearToPixel without the rounding, so ToValue(ToPixel(v))
					// can differ from v by up to half a pixel in data units.
					return (pixel - origin) / scale - translation;
				case AxisScaleType.TransformType.Logarithmic:
					// Undoes the base-10 log: the linear inverse is computed in log space and then
					// raised back to data space.
					return System.Math.Pow(10, (pixel - origin) / scale - translation);
				default:
					throw new NotSupportedException(MessageCatalog.GetString(2044));
			}
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Transforms a double XY value from data space to a System.Drawing.Point
		/// </summary>
		/// <param name="point">(i) Input value.</param>
		/// <param name="xTransform">(i) X Axis Transform.</param>
		/// <param name="yTransform">(i) Y Axis Transform</param>
		/// <returns>A int XY point in Screen Space.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point ToScreenPoint(XYPoint point, 
			AxisTransform xTransform, AxisTransform yTransform)
		{
			Point result = new Point();

			// An unsupported X kind throws before Y is looked at, so no partial point is returned.
			switch (xTransform.kind)
			{
				case AxisScaleType.TransformType.Linear:
					result.X = xTransform.LinearToPixel(point.X);
					break;
				case AxisScaleType.TransformType.Logarithmic:
					result.X = xTransform.LogToPixel(point.X);
					break;
				default:
					throw new NotSupportedException(MessageCatalog.GetString(2138));
			}
			switch (yTransform.kind)
			{
				case AxisScaleType.TransformType.Linear:
					result.Y = yTransform.LinearToPixel(point.Y);
					break;
				case AxisScaleType.TransformType.Logarithmic:
					result.Y = yTransform.LogToPixel(point.Y);
					break;
				default:
					throw new NotSupportedException(MessageCatalog.GetString(2232));
			}
			return result;
		}

		/// <summary>
		/// Transforms a int XY value from Screen Space to double XY point.
		/// </summary>
		/// <param name="point">(i) Input value</param>
		/// <param name="xTransform">(i) X Axis Transform.</param>
		/// <param name="yTransform">(i) Y Axis Transform</param>
		/// <returns>A double XY Point.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static XYPoint ToDataPoint(Point point,
			AxisTransform xTransform, AxisTransform yTransform)
		{
			XYPoint result = new XYPoint();

			switch (xTransform.kind)
			{
				case AxisScaleType.TransformType.Linear:
					// Same as ToValue, written inline against each axis's fields.
					result.X = (point.X - xTransform.origin) / xTransform.scale - xTransform.translation;
					break;
				case AxisScaleType.TransformType.Logarithmic:
					result.X = System.Math.Pow(10, (point.X - xTransform.origin) / xTransform.scale - xTransform.translation);
					break;
				default:
					throw new NotSupportedException(MessageCatalog.GetString(2326));
			}
			switch (yTransform.kind)
			{
				case AxisScaleType.TransformType.Linear:
					result.Y = (point.Y - yTransform.origin) / yTransform.scale - yTransform.translation;
					break;
				case AxisScaleType.TransformType.Logarithmic:
					result.Y = System.Math.Pow(10, (point.Y - yTransform.origin) / yTransform.scale - yTransform.translation);
					break;
				default:
					throw new NotSupportedException(MessageCatalog.GetString(2420));
			}
			return result;
		}

		/// <summary>
		/// Transforms a List of XYPoint values from data space to System.Drawing.Point values.
		/// </summary>
		/// <param name="inputValues">(i) List of double XY values.</param>
		/// <param name="xTransform">(i) X transform.</param>
		/// <param name="yTransform">(i) Y transform.</param>
		/// <param name="points">(ref) An array of Points</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ToScreenPoints(IList<XYPoint> inputValues,
			AxisTransform xTransform, AxisTransform yTransform, ref Point[] points)
		{
			if (inputValues == null || inputValues.Count == 0)
			{
				// Empty input returns a fresh empty array without checking either transform's
				// kind.
				points = new Point[0];
				return;
			}

			lock (inputValues)
			{
				// A reused array keeps its old values until both passes below overwrite X and Y
				// for every element.
				if (points == null || inputValues.Count != points.Length)
					points = new Point[inputValues.Count];
				// X and Y are filled in two separate passes, so each switch on kind runs once per
				// series rather than once per point. index must be reset between passes.
				int index = 0;
				switch (xTransform.kind)
				{
					case AxisScaleType.TransformType.Linear:
						foreach (XYPoint point in inputValues)
							points[index++].X = xTransform.LinearToPixel(point.X);
						break;
					case AxisScaleType.TransformType.Logarithmic:
						foreach (XYPoint point in inputValues)
							points[index++].X = xTransform.LogToPixel(point.X);
						break;
					default:
						throw new NotSupportedException(MessageCatalog.GetString(2514));
				}
				// Must restart at 0, or the Y pass would write past the end of the array.
				index = 0;
				switch (yTransform.kind)
				{
					case AxisScaleType.TransformType.Linear:
						foreach (XYPoint point in inputValues)
							points[index++].Y = yTransform.LinearToPixel(point.Y);
						break;
					case AxisScaleType.TransformType.Logarithmic:
						foreach (XYPoint point in inputValues)
							points[index++].Y = yTransform.LogToPixel(point.Y);
						break;
					default:
						throw new NotSupportedException(MessageCatalog.GetString(2608));
				}
			}
		}

        /// <summary>
        /// Float counterpart of ToScreenPoints for 2D vertex data: the positions are not rounded to
        /// whole pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ToVector2Array(IList<XYPoint> inputValues,
			AxisTransform xTransform, AxisTransform yTransform, ref Vector2[] vectors)
		{
			if (inputValues == null || inputValues.Count == 0)
			{
				vectors = new Vector2[0];
				return;
			}

			lock (inputValues)
			{
				if (vectors == null || inputValues.Count != vectors.Length)
					vectors = new Vector2[inputValues.Count];
				int index = 0;
				switch (xTransform.kind)
				{
					case AxisScaleType.TransformType.Linear:
						foreach (XYPoint point in inputValues)
							vectors[index++].X = xTransform.LinearToFloat(point.X);
						break;
					case AxisScaleType.TransformType.Logarithmic:
						foreach (XYPoint point in inputValues)
							vectors[index++].X = xTransform.LogToFloat(point.X);
						break;
					default:
						throw new NotSupportedException(MessageCatalog.GetString(2702));
				}
				// Must restart at 0 for the Y pass, the same as in ToScreenPoints.
				index = 0;
				switch (yTransform.kind)
				{
					case AxisScaleType.TransformType.Linear:
						foreach (XYPoint point in inputValues)
							vectors[index++].Y = yTransform.LinearToFloat(point.Y);
						break;
					case AxisScaleType.TransformType.Logarithmic:
						foreach (XYPoint point in inputValues)
							vectors[index++].Y = yTransform.LogToFloat(point.Y);
						break;
					default:
						throw new NotSupportedException(MessageCatalog.GetString(2796));
				}
			}
		}

        /// <summary>
        /// Same as ToVector2Array, with every Z set to the given constant depth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ToVector3Array(IList<XYPoint> inputValues,
			AxisTransform xTransform, AxisTransform yTransform, 
			float z, ref Vector3[] vectors)
		{
			if (inputValues == null || inputValues.Count == 0)
			{
				vectors = new Vector3[0];
				return;
			}

			lock (inputValues)
			{
				if (vectors == null || inputValues.Count != vectors.Length)
					vectors = new Vector3[inputValues.Count];
				int index = 0;
				switch (xTransform.kind)
				{
					case AxisScaleType.TransformType.Linear:
						foreach (XYPoint point in inputValues)
							vectors[index++].X = xTransform.LinearToFloat(point.X);
						break;
					case AxisScaleType.TransformType.Logarithmic:
						foreach (XYPoint point in inputValues)
							vectors[index++].X = xTransform.LogToFloat(point.X);
						break;
					default:
						throw new NotSupportedException(MessageCatalog.GetString(2890));
				}
				index = 0;
				switch (yTransform.kind)
				{
					case AxisScaleType.TransformType.Linear:
						foreach (XYPoint point in inputValues)
							vectors[index++].Y = yTransform.LinearToFloat(point.Y);
						break;
					case AxisScaleType.TransformType.Logarithmic:
						foreach (XYPoint point in inputValues)
							vectors[index++].Y = yTransform.LogToFloat(point.Y);
						break;
					default:
						throw new NotSupportedException(MessageCatalog.GetString(2984));
				}
				// Z is filled in a third pass, so a reused array never keeps a stale depth.
				index = 0;
				foreach (XYPoint point in inputValues)
					vectors[index++].Z = z;
			}
		}

        /// <summary>
        /// Single-point form of ToVector3Array, with unrounded X and Y and a constant Z.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vector3 ToVector3(XYPoint point, 
			AxisTransform xTransform, AxisTransform yTransform, float z)
		{
			Vector3 result = new Vector3();
			switch (xTransform.kind)
			{
				case AxisScaleType.TransformType.Linear:
					result.X = xTransform.LinearToFloat(point.X);
					break;
				case AxisScaleType.TransformType.Logarithmic:
					result.X = xTransform.LogToFloat(point.X);
					break;
				default:
					throw new NotSupportedException(MessageCatalog.GetString(3078));
			}
			switch (yTransform.kind)
			{
				case AxisScaleType.TransformType.Linear:
					result.Y = yTransform.LinearToFloat(point.Y);
					break;
				case AxisScaleType.TransformType.Logarithmic:
					result.Y = yTransform.LogToFloat(point.Y);
					break;
				default:
					throw new NotSupportedException(MessageCatalog.GetString(3172));
			}
			result.Z = z;
			return result;
		}

		#endregion

		#region INTERNAL DECLARATIONS

		/// <summary>
		/// Transforms a onedimensional double value from data space to view space Linearly
		/// </summary>
		/// <param name="value">(i) Input value.</param>
		/// <returns>The data value in view (screen) space.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int LinearToPixel(double value)
		{
			// Adding 0.5 before the int cast rounds to the nearest pixel only for non-negative
			// results; the cast truncates toward zero, so -2.3 + 0.5 = -1.8 becomes -1, not -2.
			// Example: min 0, max 100, range 400, origin 10, value 25 gives (25 + 0) * 4 + 10 +
			// 0.5 = 110.5, so 110.
			return (int)(((value + translation) * scale) + (origin) + 0.5);
		}

		/// <summary>
		/// Transforms a onedimensional double value from data space to logarithmic view space.
		/// </summary>
		/// <param name="value">(i) Input value.</param>
		/// <returns>The data value in view (screen) space.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int LogToPixel(double value)
		{
			// Log10 of zero gives negative infinity and of a negative value gives NaN; the int
			// cast of either is unspecified, so only positive values give a defined pixel.
			// Example: min 1, max 1000, range 300, origin 0, value 100 gives (2 - 0) * 100 + 0.5 =
			// 200.5, so 200.
			return (int)((System.Math.Log10(value) + translation) * scale + origin + 0.5);
		}


		/// <summary>
		/// Transforms a onedimensional double value from data space to view space Linearly
		/// </summary>
		/// <param name="value">(i) Input value.</param>
		/// <returns>The data value in view (screen) space.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float LinearToFloat(double value)
		{
			// No rounding here, so float output keeps sub-pixel positions for Direct3D vertices;
			// this is the unrounded counterpart of LinearToPixel.
			return (float)((value + translation) * scale + origin);
		}

		/// <summary>
		/// Transforms a onedimensional double value from data space to logarithmic view space.
		/// </summary>
		/// <param name="value">(i) Input value.</param>
		/// <returns>The data value in view (screen) space.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float LogToFloat(double value)
		{
			// Same positive-input rule as LogToPixel: zero gives negative infinity and negatives
			// give NaN, which pass into the float unchanged.
			return (float)((System.Math.Log10(value) + translation) * scale + origin);
		}

		#endregion //INTERNAL DECLARATIONS
	}
}

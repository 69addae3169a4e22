using System.Collections.Generic;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.HardwareControl;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// The unit's audiometer calibration values, keyed by transducer and frequency; Clear empties
	/// them before a reload.
	/// </summary>
	internal class CalibrationValues : ICalibrationValues
	{
		/// <summary>
		/// Sorted by transducer, then frequency, so Values enumerates both in ascending order.
		/// </summary>
		private readonly SortedDictionary<TransducerType, SortedDictionary<int, double>> values = new SortedDictionary<TransducerType, SortedDictionary<int, double>>();

		private readonly IHardwareControl hardware;

		private readonly IAudiometerStandard standard;

		private readonly CalibrationFeatures features;

		public CalibrationValues(IHardwareControl hardware, IAudiometerStandard standard, CalibrationFeatures features)
		{
			this.hardware = hardware;
			this.standard = standard;
			this.features = features;
		}

		public double GetCalibrationValue(TransducerType transducerType, int frequency)
		{
			SortedDictionary<int, double> curve;
			double value;
			if (values.TryGetValue(transducerType, out curve) && curve.TryGetValue(frequency, out value))
			{
				return value;
			}
			// A missing value is NaN, not 0, so callers must test with double.IsNaN, since NaN
			// compares unequal to itself.
			return double.NaN;
		}

		public void SetCalibrationValue(TransducerType transducerType, int frequency, double value)
		{
			SortedDictionary<int, double> curve;
			if (!values.TryGetValue(transducerType, out curve))
			{
				curve = new SortedDictionary<int, double>();
				values.Add(transducerType, curve);
			}
			// Setting a frequency that already exists overwrites its value.
			curve[frequency] = value;
		}

		public IEnumerable<KeyValuePair<TransducerType, SortedDictionary<int, double>>> Values
		{
			// These are the live dictionaries, so a later Set or Clear shows through.
			get { return values; }
		}

		public void Clear()
		{
			values.Clear();
		}
	}
}

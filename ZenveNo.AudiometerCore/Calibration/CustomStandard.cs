using System.Collections.Generic;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using OutputTransducer = ZenveNo.GeneralHardware.Audiometer.OutputTransducer;
using SignalType = ZenveNo.GeneralHardware.Audiometer.SignalType;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// The user's own standard: corrections in dB per transducer and frequency, stored with the
	/// unit's calibration. As a standard it holds one tone and one speech standard, "Custom", whose
	/// frequencies are those that have a correction; it sets no levels of its own.
	/// </summary>
	internal class CustomStandard : IStandardCorrection, IAudiometerStandard
	{
		private const string Name = "Custom";

		private readonly SortedDictionary<TransducerType, SortedDictionary<int, double>> corrections = new SortedDictionary<TransducerType, SortedDictionary<int, double>>();

		public double GetCorrection(TransducerType transducerType, int frequency)
		{
			SortedDictionary<int, double> curve;
			double value;
			if (corrections.TryGetValue(transducerType, out curve) && curve.TryGetValue(frequency, out value))
			{
				return value;
			}
			// A missing correction is 0 dB, so summing it with other corrections changes nothing.
			return 0d;
		}

		public void SetCorrection(TransducerType transducerType, int frequency, double value)
		{
			SortedDictionary<int, double> curve;
			if (!corrections.TryGetValue(transducerType, out curve))
			{
				curve = new SortedDictionary<int, double>();
				corrections.Add(transducerType, curve);
			}
			curve[frequency] = value;
		}

		public IEnumerable<KeyValuePair<TransducerType, SortedDictionary<int, double>>> Corrections
		{
			get { return corrections; }
		}

		public void Clear()
		{
			corrections.Clear();
		}

		public IEnumerable<string> ToneStandards
		{
			get { return new[] { Name }; }
		}

		public string CurrentToneStandard
		{
			get { return Name; }
			// The setter ignores its value, so the current standard is always "Custom".
			set { }
		}

		public IEnumerable<string> SpeechStandards
		{
			get { return new[] { Name }; }
		}

		public string CurrentSpeechStandard
		{
			get { return Name; }
			set { }
		}

		/// <summary>
		/// Only stored here; no other member of this class reads it.
		/// </summary>
		public LevelMode CalibrationMethod { get; set; }

		public PreferredCalibrationLevel PreferredCalibrationLevel { get; set; }

		public ExtendedRangeMode GetExtendedRangeMode(TransducerType transducer)
		{
			return default(ExtendedRangeMode);
		}

		public IList<CalibrationInfo> GetCalibrationInfo(TransducerType transducerType, FreeFieldMode freeFieldMode, int freeFieldAngle)
		{
			List<CalibrationInfo> infos = new List<CalibrationInfo>();
			foreach (int frequency in Frequencies(transducerType))
			{
				infos.Add(new CalibrationInfo());
			}
			return infos;
		}

		public CalibrationInfo GetAudiometerStandardValue(SignalType signalType, TransducerType transducerType, int frequency, FilterType filterType, FreeFieldMode freeFieldMode, int freeFieldAngle)
		{
			return new CalibrationInfo();
		}

		public IEnumerable<LevelInfo> GetMaxLevels(SignalType signalType, TransducerType transducerType, IEnumerable<int> frequencies, FilterType standardFilter, LevelMode levelMode, FreeFieldMode freeFieldMode, int freeFieldAngle)
		{
			List<LevelInfo> levels = new List<LevelInfo>();
			foreach (int frequency in frequencies)
			{
				levels.Add(new LevelInfo());
			}
			return levels;
		}

		public IList<int> GetFrequencies(TransducerType transducerType, OutputTransducer output, SignalType signalType, FilterType standardFilter)
		{
			return Frequencies(transducerType);
		}

		public double GetMinMaxCalibrationValue(CalibrationInfo calibrationInfo, TransducerType transducerType, LevelMode levelMode, bool returnMaxLevel)
		{
			// The custom standard defines no levels, so min and max are 0.
			return 0d;
		}

		public int GetSpeechReservedRange(TransducerType transducerType)
		{
			return 0;
		}

		public double GetDefaultCalibrationLevel(SignalType signalType, TransducerType transducerType, FilterType standardFilter, LevelMode levelMode)
		{
			return 0d;
		}

		public double GetDefaultCalibrationLevel(SignalType signalType, TransducerType transducerType, FilterType standardFilter, double hlToSpl)
		{
			// It adds nothing of its own, only the offset it is given.
			return hlToSpl;
		}

		private IList<int> Frequencies(TransducerType transducerType)
		{
			SortedDictionary<int, double> curve;
			if (corrections.TryGetValue(transducerType, out curve))
			{
				// A copy of the keys in ascending order; changing the list leaves the corrections
				// untouched.
				return new List<int>(curve.Keys);
			}
			// A transducer with no corrections has no frequencies.
			return new List<int>();
		}
	}
}

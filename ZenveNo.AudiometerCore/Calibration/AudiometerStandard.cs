using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.XmlTools;
using OutputTransducer = ZenveNo.GeneralHardware.Audiometer.OutputTransducer;
using SignalType = ZenveNo.GeneralHardware.Audiometer.SignalType;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// The tone and speech standards of the standards document (AudiometerStandard.xml, built into
	/// the library); the standard in use and the level settings are the calibration conditions.
	/// Speech signals read the speech standard, all others the tone standard.
	/// </summary>
	internal class AudiometerStandard : IAudiometerStandard
	{
		private const string ResourceName = "ZenveNo.AudiometerCore.Calibration.AudiometerStandard.xml";

		/// <summary>
		/// The frequency a single level of a transducer refers to.
		/// </summary>
		private const int ReferenceFrequency = 1000;

		private readonly XmlDocument standard;

		private readonly CalibrationConditions conditions;

		public AudiometerStandard(XmlDocument standard, CalibrationConditions conditions)
		{
			this.standard = standard;
			this.conditions = conditions;
			StandardCorrections = new IStandardCorrection[0];
		}

		public static XmlDocument LoadAudiometerStandard()
		{
			XmlDocument document = new XmlDocument();
			// A null resolver keeps the load from fetching external DTDs or entities.
			document.XmlResolver = null;
			// The name must equal the embedded resource's full name: the default namespace, the
			// folder, then the file name.
			using (Stream stream = typeof(AudiometerStandard).Assembly.GetManifestResourceStream(ResourceName))
			{
				document.Load(stream);
			}
			return document;
		}

		public IStandardCorrection[] StandardCorrections { get; set; }

		public IEnumerable<string> ToneStandards
		{
			get { return Names("ToneStandard"); }
		}

		/// <summary>
		/// The first standard of the document until one is chosen.
		/// </summary>
		public string CurrentToneStandard
		{
			// When no standard has been chosen, this is the first ToneStandard element's Name, or
			// null if the document has none.
			get { return conditions.ToneStandard ?? First("ToneStandard"); }
			set { conditions.ToneStandard = value; }
		}

		public IEnumerable<string> SpeechStandards
		{
			get { return Names("SpeechStandard"); }
		}

		public string CurrentSpeechStandard
		{
			get { return conditions.SpeechStandard ?? First("SpeechStandard"); }
			set { conditions.SpeechStandard = value; }
		}

		public LevelMode CalibrationMethod
		{
			get { return conditions.CalibrationMethod; }
			set { conditions.CalibrationMethod = value; }
		}

		public PreferredCalibrationLevel PreferredCalibrationLevel
		{
			get { return conditions.PreferredCalibrationLevel; }
			set { conditions.PreferredCalibrationLevel = value; }
		}

		public ExtendedRangeMode GetExtendedRangeMode(TransducerType transducer)
		{
			return default(ExtendedRangeMode);
		}

		public IList<CalibrationInfo> GetCalibrationInfo(TransducerType transducerType, FreeFieldMode freeFieldMode, int freeFieldAngle)
		{
			List<CalibrationInfo> infos = new List<CalibrationInfo>();
			foreach (int frequency in Frequencies(Transducer(SignalType.Tone, transducerType)))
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
			return Frequencies(Transducer(signalType, transducerType));
		}

		/// <summary>
		/// The transducer's Max or Min in dB HL; in SPL the reference threshold at 1 kHz and the
		/// corrections are added.
		/// </summary>
		public double GetMinMaxCalibrationValue(CalibrationInfo calibrationInfo, TransducerType transducerType, LevelMode levelMode, bool returnMaxLevel)
		{
			// Always reads the tone standard's transducer. A missing transducer or attribute gives
			// 0 dB HL.
			double level = Attribute(Transducer(SignalType.Tone, transducerType), returnMaxLevel ? "Max" : "Min");
			if (levelMode == LevelMode.SPL)
			{
				level += HlToSpl(SignalType.Tone, transducerType);
			}
			return level;
		}

		public int GetSpeechReservedRange(TransducerType transducerType)
		{
			// A SpeechReserved value with a fraction is truncated. A missing one gives 0.
			return (int)Attribute(Transducer(SignalType.Tone, transducerType), "SpeechReserved");
		}

		public double GetDefaultCalibrationLevel(SignalType signalType, TransducerType transducerType, FilterType standardFilter, LevelMode levelMode)
		{
			// In HL no offset is added. In SPL the 1 kHz reference threshold and the corrections
			// are added.
			double hlToSpl = levelMode == LevelMode.SPL ? HlToSpl(signalType, transducerType) : 0d;
			return GetDefaultCalibrationLevel(signalType, transducerType, standardFilter, hlToSpl);
		}

		public double GetDefaultCalibrationLevel(SignalType signalType, TransducerType transducerType, FilterType standardFilter, double hlToSpl)
		{
			// Without a CalibrationLevel attribute the result is the hlToSpl offset alone.
			return Attribute(Transducer(signalType, transducerType), "CalibrationLevel") + hlToSpl;
		}

		/// <summary>
		/// Reference threshold at 1 kHz plus every correction there; 0 for a transducer the
		/// standard does not list.
		/// </summary>
		private double HlToSpl(SignalType signalType, TransducerType transducerType)
		{
			XmlElement transducer = Transducer(signalType, transducerType);
			if (transducer == null)
			{
				return 0d;
			}
			// Reads, for example, Value[@Frequency='1000']/@Rets under the transducer element.
			double level = transducer.ReadValue(string.Format("Value[@Frequency='{0}']/@Rets", ReferenceFrequency), 0d);
			foreach (IStandardCorrection correction in StandardCorrections)
			{
				// Every correction is summed at 1 kHz for this transducer. With the empty default
				// array only the Rets value counts.
				level += correction.GetCorrection(transducerType, ReferenceFrequency);
			}
			return level;
		}

		private XmlElement Transducer(SignalType signalType, TransducerType transducerType)
		{
			bool speech = signalType == SignalType.Speech;
			// For a tone signal this gives, for example,
			// ToneStandard[@Name='<current>']/Transducer[@Type='<enum name>']. The transducer is
			// matched by its enum name.
			string xpath = string.Format("{0}[@Name='{1}']/Transducer[@Type='{2}']",
				speech ? "SpeechStandard" : "ToneStandard",
				speech ? CurrentSpeechStandard : CurrentToneStandard,
				transducerType);
			return XmlHelper.SelectSingleNode(standard.DocumentElement, xpath);
		}

		private static IList<int> Frequencies(XmlElement transducer)
		{
			List<int> frequencies = new List<int>();
			if (transducer != null)
			{
				foreach (XmlElement value in XmlHelper.SelectNodes(transducer, "Value"))
				{
					// Frequencies keep document order. XmlConvert parses with invariant rules and
					// throws on a value that is not an integer.
					frequencies.Add(XmlConvert.ToInt32(value.GetAttribute("Frequency")));
				}
			}
			return frequencies;
		}

		private static double Attribute(XmlElement transducer, string name)
		{
			if (transducer == null || !transducer.HasAttribute(name))
			{
				return 0d;
			}
			// XmlConvert reads the value culture-independently, so "65.5" parses the same on every
			// system.
			return XmlConvert.ToDouble(transducer.GetAttribute(name));
		}

		private IEnumerable<string> Names(string kind)
		{
			List<string> names = new List<string>();
			foreach (XmlElement element in XmlHelper.SelectNodes(standard.DocumentElement, kind))
			{
				names.Add(element.GetAttribute("Name"));
			}
			return names;
		}

		private string First(string kind)
		{
			XmlElement element = XmlHelper.SelectSingleNode(standard.DocumentElement, kind);
			return element == null ? null : element.GetAttribute("Name");
		}
	}
}

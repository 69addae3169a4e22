using System;
using System.Globalization;
using System.Xml;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.XmlTools;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// The conditions the unit is calibrated under (tone and speech standard, level mode,
	/// preferred calibration level), kept in the local settings under CalibrationConditions.
	/// Changes go into the settings document; saving it is up to its owner.
	/// </summary>
	internal class CalibrationConditions
	{
		private const string ElementName = "CalibrationConditions";

		private readonly ILocalSettings localSettings;

		public CalibrationConditions(ILocalSettings localSettings)
		{
			this.localSettings = localSettings;
		}

		public string ToneStandard
		{
			get { return Read("ToneStandard", (string)null); }
			set { Write("ToneStandard", value); }
		}

		public string SpeechStandard
		{
			get { return Read("SpeechStandard", (string)null); }
			set { Write("SpeechStandard", value); }
		}

		public LevelMode CalibrationMethod
		{
			get { return Read("CalibrationMethod", LevelMode.HL); }
			set { Write("CalibrationMethod", value); }
		}

		public PreferredCalibrationLevel PreferredCalibrationLevel
		{
			get { return Read("PreferredCalibrationLevel", PreferredCalibrationLevel.StableHl); }
			set { Write("PreferredCalibrationLevel", value); }
		}

		private T Read<T>(string name, T defaultValue)
		{
			return localSettings.Root.ReadValue(ElementName + "/" + name, defaultValue);
		}

		private void Write<T>(string name, T value)
		{
			XmlElement element = localSettings.Root.AutoGetElement(ElementName + "/" + name);
			element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}

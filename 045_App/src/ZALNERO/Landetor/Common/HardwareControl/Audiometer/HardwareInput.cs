namespace ZALNERO.Landetor.Common.HardwareControl.Audiometer
{
	/// <summary>
	/// Microphone input word sent with SetMicrophoneInput.
	/// </summary>
	internal enum HardwareInput
	{
		/// <summary>
		/// These numbers are what the device receives, so renumbering a member changes the input
		/// selected.
		/// </summary>
		None = 0,
		CircumAural = 1,
		FreeField = 2,
		FreeFieldAdult = 3,
		CircumAuralAdult = 4,
		CircumAuralExtended = 5,
		InsertSPLNoseEDCondenser = 6,
		InsertSPLDeepCanal = 7,
		InsertSPLPressureCanal = 8,
		InsertSPLNoseCapillary = 9,
		InsertSPLNoseCondenser = 10,
		InsertSLMDeepCanal = 11,
		InsertSLMPressureCanal = 12,
		InsertHLDeepCanal = 13,
		InsertHLPressureCanal = 14
	}
}

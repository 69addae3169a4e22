namespace SignalControls
{
	/// <summary>
	/// Signal source code of an output channel, sent with UserInputChannel. 11 to 14 are the inputs 0 to 3 (Mono2) and 17 onwards mono or stereo from a master channel.
	/// </summary>
	internal enum ChannelCode
	{
		Off = 0,
		Flank25 = 1,
		Flank12_5 = 2,
		Speech = 3,
		NarrowBand = 4,
		Polarity = 5,
		MonoCalibrated = 6,
		MonoMicCalibrated = 7,
		AutoOptimization = 8,
		AudiometerCalibration = 9,
		ABRXC_Stimulus = 10,
		Flank12_5Tone25 = 16
	}
}

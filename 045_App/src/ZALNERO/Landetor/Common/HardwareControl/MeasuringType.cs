namespace ZALNERO.Landetor.Common.HardwareControl
{
	/// <summary>
	/// Measurement the device runs, sent with command 1566 before the start flags.
	/// </summary>
	public enum MeasuringType
	{
		None = 0,
		Rms = 1,
		SingleFrequency = 2,
		TripleFrequency = 3,
		SweepOctave = 4,
		Fft = 5,
		InputOutput = 6,
		AttackRelease = 7,
		IntermodulatedDistortion = 8,
		RawSample = 9
	}
}

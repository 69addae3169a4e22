namespace Landetor.Common.Measurements.Hitrem.Hardware
{
	/// <summary>
	/// One measured curve: per frequency (Hz) the level at the reference microphone (the stimulus)
	/// and at the measuring microphone, in dB.
	/// </summary>
	public delegate void CurveMeasurementDelegate(int[] frequencies, double[] inputLevels, double[] outputLevels);
}

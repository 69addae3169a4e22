using ZenveNo.GeneralHardware.Audiometer.Calibration;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// A correction in dB added to a standard's reference level of a transducer at a frequency.
	/// </summary>
	internal interface IStandardCorrection
	{
		double GetCorrection(TransducerType transducerType, int frequency);
	}
}

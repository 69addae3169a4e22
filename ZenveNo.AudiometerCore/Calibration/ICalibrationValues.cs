using ZenveNo.GeneralHardware.Audiometer.Calibration;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// The unit's audiometer calibration: the output level in dB at each transducer and frequency;
	/// NaN where the unit is not calibrated.
	/// </summary>
	public interface ICalibrationValues
	{
		double GetCalibrationValue(TransducerType transducerType, int frequency);

		void SetCalibrationValue(TransducerType transducerType, int frequency, double value);
	}
}

using ZenveNo.GeneralHardware;

namespace Landetor.Common.Measurements.Hitrem.Hardware
{
	/// <summary>
	/// A HitRem curve measurement of the unit (response, gain, ear measurements): the stimulus is
	/// held at InputLevel and each result is a curve over the 1/24-octave grid.
	/// </summary>
	public interface IResponseMeasurement : IMeasurement
	{
		/// <summary>
		/// Stimulus level in dB.
		/// </summary>
		double InputLevel { get; set; }

		CurveMeasurementDelegate NewMeasurement { get; set; }
	}
}

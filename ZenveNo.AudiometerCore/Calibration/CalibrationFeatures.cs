using ZenveNo.HardwareControl;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// What of the unit's hardware the audiometer calibration covers.
	/// </summary>
	internal class CalibrationFeatures
	{
		private readonly IHardwareControl hardware;

		public CalibrationFeatures(IHardwareControl hardware)
		{
			this.hardware = hardware;
		}
	}
}

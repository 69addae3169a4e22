using ZenveNo.GeneralHardware;
using ZenveNo.HardwareControl;
using ZenveNo.HitRemCore;

namespace ZenveNo.AudiometerCore
{
	/// <summary>
	/// Creates the unit's own (non-audiometer, non-HitRem) measurements. The code base holds no
	/// such measurement type, so every request gives default(T).
	/// </summary>
	internal class MeasurementFactory
	{
		private readonly IMeasurementLogic measurementLogic;

		private readonly IHardwareControl hardware;

		public MeasurementFactory(IMeasurementLogic measurementLogic, IHardwareControl hardware, CalibrationBase hitRemCalibration)
		{
			this.measurementLogic = measurementLogic;
			this.hardware = hardware;
		}

		public T CreateMeasurement<T>()
		{
			return default(T);
		}
	}
}

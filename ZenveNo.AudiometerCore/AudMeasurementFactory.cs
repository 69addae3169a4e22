using System;
using System.Collections.Generic;
using ZenveNo.AudiometerCore.Calibration;
using ZenveNo.CommonTools.InterfaceTools;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.HardwareControl;
using ZenveNo.HitRemCore;

namespace ZenveNo.AudiometerCore
{
	/// <summary>
	/// Creates the audiometer measurements of the unit. The code base holds no audiometer
	/// measurement type, so every request gives default(T) and none is counted as a calibration.
	/// </summary>
	internal class AudMeasurementFactory
	{
		private readonly IMeasurementLogic measurementLogic;

		private readonly IHardwareControl hardware;

		public AudMeasurementFactory(IMeasurementLogic measurementLogic, IHardwareControl hardware, InterfaceProvider interfaceProvider, ICalibrationValues calibrationValues, CalibrationValues values, IAudiometerStandard standard, CustomStandard customStandard, CalibrationBase hitRemCalibration, CalibrationFeatures features)
		{
			this.measurementLogic = measurementLogic;
			this.hardware = hardware;
		}

		public T CreateMeasurement<T>()
		{
			return default(T);
		}

		public IEnumerable<Type> CalibrationMeasurements()
		{
			return Type.EmptyTypes;
		}
	}
}

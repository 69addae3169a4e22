using System;

namespace CalrodorHardwareControl
{
	/// <summary>
	/// The device's control flag word, sent whole with SetControlFlags. The six measurement flags
	/// together are 125, the mask MeasurementBase clears when a run ends; RfExternalDetection is the
	/// one bit outside it.
	/// </summary>
	[Flags]
	internal enum ControlFlags
	{
		None = 0,
		Measure = 1,
		RfExternalDetection = 2,
		Continuous = 4,
		IgnoreNoise = 8,
		UseRmsMeter = 16,
		Calibrate = 32,
		Emplace = 64
	}
}

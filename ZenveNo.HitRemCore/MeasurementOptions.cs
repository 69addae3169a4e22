using System;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Flags combine, e.g. Linearization | ReferenceCorrection is 3.
	/// </summary>
	[Flags]
	internal enum MeasurementOptions
	{
		None = 0,
		Linearization = 1,
		ReferenceCorrection = 2
	}
}

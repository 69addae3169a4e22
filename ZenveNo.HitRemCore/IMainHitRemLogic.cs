using System;
using System.Collections.Generic;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// The HitRem side of the unit as the device facade sees it.
	/// </summary>
	internal interface IMainHitRemLogic
	{
		void Connect();

		void Disconnect();

		T CreateMeasurement<T>();

		T GetInterface<T>();

		IEnumerable<Type> CalibrationMeasurements();
	}
}

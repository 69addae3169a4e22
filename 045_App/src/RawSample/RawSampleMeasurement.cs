using System.Runtime.CompilerServices;
using CalrodorHardwareControl;
using HitRemMeasurement;
using ZALNERO.Landetor.Common.HardwareControl;
using ZenveNo.HardwareControl.HitRem;

namespace RawSample
{
	/// <summary>
	/// Continuous raw-sample run (firmware 1.0.5.21 and later, see MeasurementControl): the common
	/// measurement settings only; the interface adds no data callback.
	/// </summary>
	internal class RawSampleMeasurement : MeasurementBase, IRawSampleMeasurement
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RawSampleMeasurement(CalrodorDevice creator)
			: base(creator, MeasuringType.RawSample)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetupMeasurement()
		{
		}
	}
}

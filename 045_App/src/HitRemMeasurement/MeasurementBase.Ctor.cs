using System.Runtime.CompilerServices;
using CalrodorHardwareControl;

namespace HitRemMeasurement
{
	internal abstract partial class MeasurementBase
	{
		/// <summary>
		/// A measurement of the given type on the device, with its own reference and measure input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected MeasurementBase(CalrodorDevice device, ZALNERO.Landetor.Common.HardwareControl.MeasuringType measuringType)
			: base(device.connection)
		{
			Channel = device;
			MeasuringTypeValue = measuringType;
			Setup = new ReferenceControls.ReferenceControl(device.connection, this);
			MeasureInput = new App.InputControl.MeasureInputControl(device.connection);
		}
	}
}

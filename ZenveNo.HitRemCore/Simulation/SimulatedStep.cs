using ZenveNo.HardwareControl.HitRem;

namespace ZenveNo.HitRemCore.Simulation
{
	/// <summary>
	/// A step that measures nothing and contributes nothing; its measurement simply ends well.
	/// </summary>
	internal class SimulatedStep : MeasurementStep
	{
		private readonly SimulatedMeasurement measurement = new SimulatedMeasurement();

		public SimulatedStep(MeasurementRunner runner, ZenveNo.HitRemCore.MainHitRemLogic logic)
			: base(runner, logic)
		{
		}

		public override IMeasurement ControlMeasurement
		{
			get { return measurement; }
		}

		public override MeasurementOptions GetSignalFlags()
		{
			return MeasurementOptions.None;
		}

		public override void ConfigureMeasurement()
		{
		}
	}
}

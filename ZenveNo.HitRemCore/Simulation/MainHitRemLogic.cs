using HardwareLocalSettings;
using CalibrationSources;
using ZenveNo.GeneralHardware;
using ZALNERO.Landetor.Common.HardwareControl;
using IControlMeasurement = ZenveNo.HardwareControl.HitRem.IMeasurement;

namespace ZenveNo.HitRemCore.Simulation
{
	/// <summary>
	/// HitRem logic of a simulated unit: its device measurements end by themselves on a worker
	/// thread, so a runner goes through its whole sequence without hardware.
	/// </summary>
	internal class MainHitRemLogic : ZenveNo.HitRemCore.MainHitRemLogic
	{
		public MainHitRemLogic(IMeasurementLogic measurementLogic)
			: base(LandetorControlCreator.CreateSimulatedControl(), measurementLogic, LocalSettings.Instance)
		{
		}

		/// <summary>
		/// The simulation plays no sound; its steps ask for no reference correction.
		/// </summary>
		public override CalibrationSource MultiFrequencySound
		{
			get { return null; }
		}

		public override IControlMeasurement CreateControlMeasurement()
		{
			return new SimulatedMeasurement();
		}

		protected override StepFactory CreateStepFactory()
		{
			return new SimulatedStepFactory(this);
		}
	}
}

using System;
using System.Threading;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.HitRem;
using IMeasurement = ZenveNo.HardwareControl.HitRem.IMeasurement;

namespace ZenveNo.HitRemCore.Simulation
{
	/// <summary>
	/// A device measurement of the simulated unit: Start waits the settle and average times on a
	/// worker thread and ends with 0; Stop before then ends nothing.
	/// </summary>
	internal class SimulatedMeasurement : IMeasurement
	{
		/// <summary>
		/// One object backs both ReferenceControl and MeasureInputControl, so a setting made
		/// through one is seen through the other.
		/// </summary>
		private readonly SimulatedReferenceControl referenceControl = new SimulatedReferenceControl();

		/// <summary>
		/// volatile so the worker thread sees a Stop made on another thread.
		/// </summary>
		private volatile bool stopped;

		public IReferenceControl ReferenceControl
		{
			get { return referenceControl; }
		}

		public IMeasureInputControl MeasureInputControl
		{
			get { return referenceControl; }
		}

		public bool Continuous { get; set; }

		public bool CalibrationMode { get; set; }

		public int MeasurementCount { get; set; }

		public int SettleTime { get; set; }

		public int SettleCycles { get; set; }

		public int AverageTime { get; set; }

		public int AverageCycles { get; set; }

		public int ContinuousDelay { get; set; }

		public int PreconditionTime { get; set; }

		public int ReadOutTime { get; set; }

		public bool IgnoreNoise { get; set; }

		public bool UseRmsMeter { get; set; }

		public Battery BatterySimulator { get; set; }

		public EndMeasurementDelegate EndMeasurement { get; set; }

		public WarningDelegate Warning { get; set; }

		public BatteryCurrentDelegate BatteryMeasurement { get; set; }

		public ReferenceDataDelegate NewReferenceData { get; set; }

		/// <summary>
		/// Always true, and exception is left untouched.
		/// </summary>
		public bool FirmwareSupportsMeasurement(ref Exception exception)
		{
			return true;
		}

		public void Start()
		{
			// Reset so a new Start can end. This also undoes an earlier Stop for a Start that is
			// still waiting, so that wait will end as well.
			stopped = false;
			// Read once, at Start: later changes don't alter a running wait. E.g. settle 500 plus
			// average 2000 waits 2500 ms.
			int duration = SettleTime + AverageTime;
			ThreadPool.QueueUserWorkItem(delegate
			{
				Thread.Sleep(duration);
				// Copied to a local so that setting it to null between the check and the call
				// cannot throw.
				EndMeasurementDelegate end = EndMeasurement;
				if (!stopped && end != null)
				{
					end(0);
				}
			});
		}

		public void Stop()
		{
			stopped = true;
		}
	}
}

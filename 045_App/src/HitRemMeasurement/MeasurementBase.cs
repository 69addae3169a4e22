/*
 * Drives a measurement run on a device channel and leaves the type-specific setup to subclasses.
 * Start registers the status and done handlers, plus a reference-data handler when the reference
 * method is Specified. It then sends the common settings, calls SetupMeasurement, and finally
 * writes the control flags that begin measuring. Status packets record the end status and forward
 * warnings. The done packet tears the run down. When the status is 0, EndMeasurement is raised
 * only once the run has ended and any required reference data has arrived, by whichever of the two
 * events comes second. Continuous, IgnoreNoise, UseRmsMeter and BatterySimulator are pushed to the
 * device at once while measuring; the other settings take effect at the next Start.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.GeneralHardware;
using Communication;
using CalrodorHardwareControl;
using Inputs;
using SignalControls;
using WH2KDimhHpEPTBdypnS;

namespace HitRemMeasurement
{
	using CommandCode;
	using SignalType = ZenveNo.HardwareControl.Hardware.SignalType;

	internal abstract partial class MeasurementBase : HardwareConnection, ZenveNo.HardwareControl.HitRem.IMeasurement
	{
		/// <summary>
		/// Control register written with the full flag set at the end of Start and cleared to None
		/// in MeasurementEnded.
		/// </summary>
		protected const ControlFlags ControlRegisterAddress = (ControlFlags) 125;

		protected ReferenceControls.ReferenceControl Setup;

		protected App.InputControl.MeasureInputControl MeasureInput;

		protected int SettleTimeValue;

		protected int SettleCyclesValue;

		protected int AverageTimeValue;

		protected int AverageCyclesValue;

		protected bool ContinuousValue;

		protected int MeasurementCountValue;

		protected int ContinuousDelayValue;

		protected int PreconditionTimeValue;

		protected bool IgnoreNoiseValue;

		protected bool UseRmsMeterValue;

		protected ZenveNo.GeneralHardware.HitRem.Battery BatterySimulatorValue;

		protected CalrodorDevice Channel;

		protected bool CalibrationModeValue;

		/// <summary>
		/// Set only after Start has sent everything, and cleared in MeasurementEnded. Setters use
		/// it to decide whether to push a change live, and CompleteMeasurement uses it to know the
		/// run has ended.
		/// </summary>
		protected bool IsMeasuring;

		protected ZALNERO.Landetor.Common.HardwareControl.MeasuringType MeasuringTypeValue;

		/// <summary>
		/// Last status reported by the device. Zero means success and lets completion wait for
		/// reference data; a non-zero value ends the run with a failure at once.
		/// </summary>
		private int endStatus;

		private ZenveNo.GeneralHardware.EndMeasurementDelegate endMeasurement;

		private ZenveNo.GeneralHardware.HitRem.WarningDelegate warning;

		private ZenveNo.GeneralHardware.HitRem.BatteryCurrentDelegate batteryMeasurement;

		/// <summary>
		/// False only while Specified reference data is still expected. Stop and OnMeasurementDone
		/// use it to know the reference receiver is still registered.
		/// </summary>
		private bool referenceReceived;

		/// <summary>
		/// Payload of the reference packet, or null for drivers below build 9. It is handed to
		/// NewReferenceData on completion.
		/// </summary>
		private byte[] referenceData;

		private ZenveNo.HardwareControl.HitRem.ReferenceDataDelegate newReferenceData;

		protected int ReadOutTimeValue;

		public IReferenceControl ReferenceControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Setup;
			}
		}

		public IMeasureInputControl MeasureInputControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MeasureInput;
			}
		}

		public bool Continuous
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ContinuousValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// While a run is active the flag is also written to the channel, so the change
				// applies without restarting.
				ContinuousValue = value;
				if (IsMeasuring)
				{
					Channel.SetFlag(ControlFlags.Continuous, ContinuousValue);
				}
			}
		}

		public bool CalibrationMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CalibrationModeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				CalibrationModeValue = value;
			}
		}

		public int MeasurementCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MeasurementCountValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				MeasurementCountValue = value;
			}
		}

		public int SettleTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return SettleTimeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SettleTimeValue = value;
			}
		}

		public int SettleCycles
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return SettleCyclesValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SettleCyclesValue = value;
			}
		}

		public int AverageTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return AverageTimeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				AverageTimeValue = value;
			}
		}

		public int AverageCycles
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return AverageCyclesValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				AverageCyclesValue = value;
			}
		}

		public int ContinuousDelay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ContinuousDelayValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ContinuousDelayValue = value;
			}
		}

		public int PreconditionTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PreconditionTimeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				PreconditionTimeValue = value;
			}
		}

		public int ReadOutTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ReadOutTimeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ReadOutTimeValue = value;
			}
		}

		public bool IgnoreNoise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IgnoreNoiseValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				IgnoreNoiseValue = value;
				if (IsMeasuring)
				{
					Channel.SetFlag(ControlFlags.IgnoreNoise, IgnoreNoiseValue);
				}
			}
		}

		public bool UseRmsMeter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return UseRmsMeterValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				UseRmsMeterValue = value;
				if (IsMeasuring)
				{
					Channel.SetFlag(ControlFlags.UseRmsMeter, UseRmsMeterValue);
				}
			}
		}

		public ZenveNo.GeneralHardware.HitRem.Battery BatterySimulator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BatterySimulatorValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// While measuring, the new battery values are sent immediately as well as being
				// stored.
				BatterySimulatorValue = value;
				if (IsMeasuring)
				{
					SendBatterySimulator();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool FirmwareSupportsMeasurement(ref Exception exception)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Start()
		{
			// With a Specified reference, completion must also wait for the reference packet, so
			// its receiver is registered before anything is sent.
			if (Setup.ReferenceMethod == ReferenceMethod.Specified)
			{
				referenceReceived = false;
				connection.RegisterEventReceiver((CommandCode)37377, OnReferenceData);
			}
			else
			{
				referenceReceived = true;
			}
			ControlFlags flags;
			// Calibration runs skip license handling. Otherwise, if the channel cannot record the
			// measurement, the license is validated instead.
			if (!CalibrationModeValue && !Channel.TryRecordMeasurement())
			{
				Channel.GetLicense().Validate(12544L, 12546L);
			}
			// Cleared so that a failure status from an earlier run cannot be reported for this
			// one.
			endStatus = 0;
			Setup.Apply();
			if (MeasureInput != null)
			{
				// Assumes the input is a MicrophoneInputChannel; any other input type makes the
				// cast throw before measuring starts.
				connection.SendValues((CommandCode)1569, ((MicrophoneInputChannel)(object)MeasureInput.Input).GetChannelMask());
			}
			connection.SendValues((CommandCode)1570, SettleTimeValue, SettleCyclesValue, ContinuousDelayValue, PreconditionTimeValue);
			connection.SendValues((CommandCode)1574, AverageTimeValue, AverageCyclesValue);
			connection.SendValues((CommandCode)1575, ReadOutTimeValue, MeasurementCountValue);
			SendBatterySimulator();
			connection.RegisterEventReceiver((CommandCode)4612, OnMeasurementStatus);
			connection.RegisterEventReceiver((CommandCode)4098, OnMeasurementDone);
			Setup.SetMaxLevel(MaxLevels.Default);
			// The subclass hook runs after the shared settings and handlers are in place and
			// before the measuring type and flags start the device.
			SetupMeasurement();
			if (CalibrationModeValue)
			{
				Channel.SetFlag(ControlFlags.Calibrate, true);
			}
			// The measuring type is sent before the flags, so the device knows the mode before it
			// is told to measure.
			connection.SendValues((CommandCode)1566, MeasuringTypeValue);
			flags = ControlFlags.Measure;
			if (ContinuousValue)
			{
				flags |= ControlFlags.Continuous;
			}
			if (IgnoreNoiseValue)
			{
				flags |= ControlFlags.IgnoreNoise;
			}
			if (UseRmsMeterValue)
			{
				flags |= ControlFlags.UseRmsMeter;
			}
			if (CalibrationModeValue)
			{
				flags |= ControlFlags.Calibrate;
			}
			// The output's signal type selects the Emplace flag; only the two listed types set it.
			SignalType signalType = Setup.Output.Signal.SignalType;
			if (signalType == (SignalType)10 || signalType == (SignalType)11)
			{
				flags |= ControlFlags.Emplace;
			}
			// All flags are written in one replace, so any flags left set by an earlier run are
			// cleared.
			Channel.ReplaceFlags(ControlRegisterAddress, flags);
			// Set last, so if any earlier send throws, the object does not count as measuring.
			IsMeasuring = true;
		}

		protected abstract void SetupMeasurement();

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SendBatterySimulator()
		{
			// Voltage is sent in thousandths and impedance in tenths: 1.3 V becomes 1300 and 2.5
			// becomes 25.
			connection.SendValues((CommandCode)1581, BatterySimulatorValue.Voltage * 1000.0, BatterySimulatorValue.Impedance * 10.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Stop()
		{
			// The reference receiver is removed only if it is still waiting; OnReferenceData
			// removes it itself once the packet arrives.
			if (!referenceReceived)
			{
				connection.UnregisterEventReceiver((CommandCode)37377);
			}
			// Stopping tears the run down but raises no EndMeasurement callback.
			MeasurementEnded();
		}

		public ZenveNo.GeneralHardware.EndMeasurementDelegate EndMeasurement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return endMeasurement;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				endMeasurement = value;
			}
		}

		public ZenveNo.GeneralHardware.HitRem.WarningDelegate Warning
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return warning;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				warning = value;
			}
		}

		public ZenveNo.GeneralHardware.HitRem.BatteryCurrentDelegate BatteryMeasurement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return batteryMeasurement;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				batteryMeasurement = value;
			}
		}

		public ZenveNo.HardwareControl.HitRem.ReferenceDataDelegate NewReferenceData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return newReferenceData;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				newReferenceData = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Connect()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsMeasuringInternal()
		{
			return IsMeasuring;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void MeasurementEnded()
		{
			// Overrides must call this base version so that these handlers, the flags and the
			// routing are reset.
			connection.UnregisterEventReceiver((CommandCode)4612);
			connection.UnregisterEventReceiver((CommandCode)4098);
			Channel.ReplaceFlags(ControlRegisterAddress, ControlFlags.None);
			SignalChannel.ResetRouting(connection);
			// The measuring type is reset only on a live connection, so teardown after a
			// disconnect still clears local state.
			if (connection.IsConnected())
			{
				connection.SendValues((CommandCode)1566, ZALNERO.Landetor.Common.HardwareControl.MeasuringType.None);
			}
			// Cleared at the end so that CompleteMeasurement, called right after from the done
			// handler, sees the run as finished.
			IsMeasuring = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ReportLevel(float level)
		{
			SignalType signalType = Setup.Output.Signal.SignalType;
			int frequency;
			// Only the listed signal types report their output frequency; every other type reports
			// 0.
			switch (signalType)
			{
			case SignalType.Sin:
			case SignalType.Chirp:
			case SignalType.UEUT:
				frequency = Setup.Output.Signal.Frequency;
				break;
			default:
				frequency = 0;
				break;
			}
			RaiseBatteryMeasurement(frequency, level);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaiseBatteryMeasurement(int frequency, float level)
		{
			if (batteryMeasurement != null)
			{
				// The level is divided by 1000 before it is passed on: 250 becomes 0.25.
				batteryMeasurement(frequency, level / 1000.0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMeasurementStatus(ushort code, Parameters parameters, Stream stream, int length)
		{
			// The first field overwrites the end status, so the latest status packet before the
			// done packet decides the result.
			endStatus = parameters.ReadInt16();
			short warningCode = parameters.ReadInt16();
			// A warning code of 0 means no warning and is not forwarded.
			if (warningCode != 0 && warning != null)
			{
				warning((WarningCode)warningCode);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnReferenceData(ushort code, Parameters parameters, Stream stream, int length)
		{
			// The handler removes itself first, so only one reference packet is taken per run.
			connection.UnregisterEventReceiver((CommandCode)37377);
			// Drivers below build 9 leave referenceData null, and null is what NewReferenceData
			// then receives.
			if (Channel.GetDriverVersion().Build >= 9)
			{
				referenceData = new byte[length];
				stream.Read(referenceData, 0, length);
			}
			else
			{
				referenceData = null;
			}
			// If the done packet has already arrived, the following call completes the run.
			// Otherwise it returns, and OnMeasurementDone completes it later.
			referenceReceived = true;
			CompleteMeasurement();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMeasurementDone(ushort code, Parameters parameters, Stream stream, int length)
		{
			// Teardown runs first so that IsMeasuring is false before either completion path is
			// checked.
			MeasurementEnded();
			Thread.Sleep(10);
			// A non-zero status ends the run immediately: the pending reference wait is dropped
			// and NewReferenceData is not raised.
			if (endStatus != 0)
			{
				if (!referenceReceived)
				{
					connection.UnregisterEventReceiver((CommandCode)37377);
				}
				if (endMeasurement != null)
				{
					endMeasurement(endStatus);
				}
			}
			else
			{
				// On success this raises the callbacks now if the reference has arrived or is not
				// required; otherwise OnReferenceData does so later.
				CompleteMeasurement();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompleteMeasurement()
		{
			// Both conditions must hold, so the callbacks fire from whichever of the done and
			// reference events arrives second.
			if (referenceReceived && !IsMeasuring)
			{
				if (newReferenceData != null && Setup.ReferenceMethod == ReferenceMethod.Specified)
				{
					newReferenceData(referenceData);
				}
				if (endMeasurement != null)
				{
					endMeasurement(endStatus);
				}
			}
		}
	}
}

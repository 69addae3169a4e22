/*
 * Forwards one RMS level from the device's level array to VU meter subscribers and switches the
 * meter's output connection on the device. The constructor subscribes to RmsLevelsUpdated, and
 * each update picks levels[inputIndex]; an index of -1 means no input, and nothing is raised.
 * Input selection sets the index from a microphone channel or a wave-file side. Output selection
 * sets the mask that Active passes to UpdateConnectionMask.
 */
using System;
using System.Runtime.CompilerServices;

namespace VuMeterControl
{
	internal class VuMeterDriver : ZenveNo.HardwareControl.Audiometer.IVuMeter
	{
		private readonly CalrodorHardwareControl.CalrodorDevice device;
		private int inputIndex;
		private int outputMask;
		private bool active;
		private ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate vuMeterData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VuMeterDriver(CalrodorHardwareControl.CalrodorDevice device)
		{
			// Starts with no input selected, so updates are ignored until an input is chosen.
			this.inputIndex = -1;
			this.device = device;
			device.RmsLevelsUpdated += this.OnRmsLevelsUpdated;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRmsLevelsUpdated(double[] levels)
		{
			// An update is forwarded only when there is a subscriber and an input is selected;
			// otherwise it is dropped.
			if (this.vuMeterData != null && this.inputIndex != -1)
			{
				this.vuMeterData(levels[this.inputIndex]);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAnalogInput(ZenveNo.HardwareControl.Hardware.IInput input, ZenveNo.HardwareControl.Hardware.IOutput output)
		{
			this.SetOutput(output);
			if (input == null)
			{
				this.inputIndex = -1;
				return;
			}
			// The cast throws InvalidCastException for any input that is not a
			// MicrophoneInputChannel.
			this.inputIndex = ((Inputs.MicrophoneInputChannel)input).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetWaveFileInput(ZenveNo.HardwareControl.Hardware.SignalType signalType, ZenveNo.HardwareControl.Hardware.IOutput output)
		{
			// The output mask is updated before the signal type is checked, so it changes even
			// when an unsupported type throws.
			this.SetOutput(output);
			if (signalType != ZenveNo.HardwareControl.Hardware.SignalType.Silence)
			{
				// Left reads level slot 5 and right reads slot 4.
				if (signalType != ZenveNo.HardwareControl.Hardware.SignalType.WavFileLeft)
				{
					if (signalType != ZenveNo.HardwareControl.Hardware.SignalType.WavFileRight)
					{
						throw new ArgumentException(Resources.ErrorMessages.GetMessage(502));
					}
					this.inputIndex = 4;
				}
				else
				{
					this.inputIndex = 5;
				}
			}
			else
			{
				this.inputIndex = -1;
			}
		}

		public bool Active
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.active;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The device is told only on a real change, using the mask current at that moment;
				// changing the output while active does not update the device by itself.
				if (this.active != value)
				{
					this.active = value;
					this.device.UpdateConnectionMask(this.outputMask, this.active);
				}
			}
		}

		public event ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate VuMeterData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate vuMeterDataDelegate = this.vuMeterData;
				ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate snapshot;
				// Lock-free add: if another thread replaced the delegate between the read and the
				// exchange, the loop retries with the newer value.
				do
				{
					snapshot = vuMeterDataDelegate;
					ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate updated = (ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate)Delegate.Combine(snapshot, value);
					vuMeterDataDelegate = System.Threading.Interlocked.CompareExchange<ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate>(ref this.vuMeterData, updated, snapshot);
				}
				while (vuMeterDataDelegate != snapshot);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate vuMeterDataDelegate = this.vuMeterData;
				ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate snapshot;
				do
				{
					snapshot = vuMeterDataDelegate;
					ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate updated = (ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate)Delegate.Remove(snapshot, value);
					vuMeterDataDelegate = System.Threading.Interlocked.CompareExchange<ZenveNo.HardwareControl.Audiometer.VuMeterDataDelegate>(ref this.vuMeterData, updated, snapshot);
				}
				while (vuMeterDataDelegate != snapshot);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetOutput(ZenveNo.HardwareControl.Hardware.IOutput output)
		{
			// No output means an empty mask of 0.
			if (output == null)
			{
				this.outputMask = 0;
				return;
			}
			this.outputMask = ((Outputs.OutputChannel)output).GetChannelMask();
		}
	}
}

/*
 * Drives one audiometer channel's tone switch and mute over a hardware connection by sending
 * command 1557 with the channel bit and a switch state. Muting sends state 2, unmuting 3,
 * switching on 1 and off 0. Unmuting and every tone-switch assignment first call
 * TryRecordMeasurement, and when that returns false they have the device licence check three
 * feature codes. Each setter sends its command before storing the cached flag, so a send that
 * throws leaves the old value readable.
 */
using System;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;

namespace AudiometerControl
{
	internal partial class AudiometerToneSwitch : Communication.HardwareConnection, ZenveNo.HardwareControl.Audiometer.IToneSwitch
	{
		private readonly CalrodorHardwareControl.CalrodorDevice calrodorDevice;
		private readonly AudiometerChannels.AudiometerChannel audiometerChannel;
		/// <summary>
		/// First value of every 1557 command; it names the channel the switch state applies to.
		/// </summary>
		private readonly int channelBit;
		private bool mute;
		private bool toneSwitch;
		private ZenveNo.GeneralHardware.Audiometer.ToneSwitchMode mode;
		private int toneSwitchTime;

		public bool Mute
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mute;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value)
				{
					this.connection.SendValues((CommandCode.CommandCode)1557, new object[]
					{
						this.channelBit,
						(AudiometerDriver.AudiometerDevice.SwitchState)2
					});
				}
				else
				{
					if (!this.calrodorDevice.TryRecordMeasurement())
					{
						this.calrodorDevice.GetLicense().CheckFeatures(new long[]
						{
							12545L,
							12548L,
							12547L
						});
					}
					this.connection.SendValues((CommandCode.CommandCode)1557, new object[]
					{
						this.channelBit,
						(AudiometerDriver.AudiometerDevice.SwitchState)3
					});
				}
				this.mute = value;
			}
		}

		bool ZenveNo.HardwareControl.Audiometer.IToneSwitch.ToneSwitch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.toneSwitch;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (!this.calrodorDevice.TryRecordMeasurement())
				{
					this.calrodorDevice.GetLicense().CheckFeatures(new long[]
					{
						12545L,
						12548L,
						12547L
					});
				}
				if (value)
				{
					this.connection.SendValues((CommandCode.CommandCode)1557, new object[]
					{
						this.channelBit,
						(AudiometerDriver.AudiometerDevice.SwitchState)1
					});
				}
				else
				{
					this.connection.SendValues((CommandCode.CommandCode)1557, new object[]
					{
						this.channelBit,
						(AudiometerDriver.AudiometerDevice.SwitchState)0
					});
				}
				this.toneSwitch = value;
			}
		}

		public ZenveNo.GeneralHardware.Audiometer.ToneSwitchMode Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The field is stored before the channel applies the mode, so Mode already returns
				// the new value while ApplyToneSwitchMode runs.
				this.mode = value;
				this.audiometerChannel.ApplyToneSwitchMode();
			}
		}

		public int ToneSwitchTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.toneSwitchTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Assignment always throws; the switch time can only be read.
				throw new Exception(Resources.ErrorMessages.GetMessage(412));
			}
		}

		/// <summary>
		/// Goes through the interface setter, so the command is sent and the licence check runs
		/// right away.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetToneSwitchWhenDone(bool value)
		{
			((ZenveNo.HardwareControl.Audiometer.IToneSwitch)this).ToneSwitch = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetToneSwitchAndMode(bool value, ZenveNo.GeneralHardware.Audiometer.ToneSwitchMode toneSwitchMode)
		{
			((ZenveNo.HardwareControl.Audiometer.IToneSwitch)this).ToneSwitch = value;
			// The switch state is sent before the mode is applied.
			this.Mode = toneSwitchMode;
		}

		/// <summary>
		/// Nothing is sent on connect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Connect()
		{
		}

		/// <summary>
		/// Updates only the cached flag, with no command and no licence check, so the getter can be
		/// brought in line without touching the hardware.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyToneSwitch(bool value)
		{
			this.toneSwitch = value;
		}
	}
}

/*
 * Holds the pulse settings for one audiometer channel and sends them to the device in Apply,
 * choosing the command by pulse type and mode. Mode, type and timings are only stored until Apply,
 * while AmPulseOn sends its enable flag immediately. Apply always ends by asking the channel to
 * reapply its tone switch mode. Shared pulsing, pulse delay and extra level are not offered: the
 * first two accept only false and zero, and FindExtraLevel returns 0.
 */
using System;
using ZenveNo.HardwareControl.Audiometer;
using AudiometerChannels;
using Communication;

namespace PulseControls
{
	using CommandCode;

	internal partial class PulseControl : HardwareConnection, IPulse
	{
		private readonly AudiometerChannel _channel;
		private readonly int _channelBit;

		private PulseMode _toneSwitchPulseMode;
		private ZenveNo.GeneralHardware.Audiometer.PulseType _toneSwitchPulseType;
		private int _toneSwitchPulseOnTime;
		private int _toneSwitchPulseOffTime;

		private bool _amPulseActive;
		private double _amPulseLevel;

		public bool UseSharedPulsing
		{
			get { return false; }
			set { if (value) throw new NotSupportedException(); }
		}

		public PulseMode PulseMode
		{
			get { return _toneSwitchPulseMode; }
			set { _toneSwitchPulseMode = value; }
		}

		public ZenveNo.GeneralHardware.Audiometer.PulseType PulseType
		{
			get { return _toneSwitchPulseType; }
			set { _toneSwitchPulseType = value; }
		}

		public int PulseOnTime
		{
			get { return _toneSwitchPulseOnTime; }
			set { _toneSwitchPulseOnTime = value; }
		}

		public int PulseOffTime
		{
			get { return _toneSwitchPulseOffTime; }
			set { _toneSwitchPulseOffTime = value; }
		}

		public bool AmPulseOn
		{
			get { return _amPulseActive; }
			set
			{
				_amPulseActive = value;
				// The enable flag comes from the channel, derived from _channelBit and the new
				// state.
				int flag = _channel.QueryChannel(_channelBit, _amPulseActive);
				connection.SendValues(CommandCode.ImmiSetPulsedEnable, new object[] { flag });
			}
		}

		public int PulseDelayTime
		{
			get { return 0; }
			set { if (value != 0) throw new NotSupportedException(":I:Feature.UART2.Pulses.PulseDelayTime.CommandMissing.Msg!wTMJ4k3oU2Zd5oQiDc3"); }
		}

		public double AmPulseLevel
		{
			get { return _amPulseLevel; }
			set { _amPulseLevel = value; }
		}

		public double FindExtraLevel(ZenveNo.GeneralHardware.Audiometer.PulseType type, double signalLevel)
		{
			return 0;
		}

		public void Apply()
		{
			if (_toneSwitchPulseType == ZenveNo.GeneralHardware.Audiometer.PulseType.AmPulse)
			{
				// AM pulsing sends the timings, the mode and the AM level in hundredths, so a
				// level of 3.5 becomes 350.
				connection.SendValues(CommandCode.ImmiSetAMPulseSettings, new object[] { _channelBit, _toneSwitchPulseOnTime, _toneSwitchPulseOffTime, _toneSwitchPulseMode, _amPulseLevel * 100d });
			}
			else
			{
				switch (_toneSwitchPulseMode)
				{
					// BurstOff sends only the on time, and BurstOn and On send both times. Any
					// other mode sends no pulse command here.
					case PulseMode.BurstOff:
						connection.SendValues(CommandCode.ImmiSetPulsedSettings, new object[] { _channelBit, _toneSwitchPulseOnTime });
						break;
					case PulseMode.BurstOn:
					case PulseMode.On:
						connection.SendValues(CommandCode.ImmiSetAlternatingPulsedSettings, new object[] { _channelBit, _toneSwitchPulseOnTime, _toneSwitchPulseOffTime });
						break;
				}
			}

			// Runs after either branch, so the tone switch mode is reapplied even when no pulse
			// command was sent.
			_channel.ApplyToneSwitchMode();
		}

		#region helper functions

		public short ToHardwarePulseMode(PulseMode mode)
		{
			// For AM pulsing the enum value is passed as is. Otherwise BurstOff maps to 2, BurstOn
			// maps to 1, and other modes keep their numeric value.
			if (_toneSwitchPulseType == ZenveNo.GeneralHardware.Audiometer.PulseType.AmPulse)
			{
				return (short)mode;
			}

			switch (mode)
			{
				case PulseMode.BurstOff:
					return 2;
				case PulseMode.BurstOn:
					return 1;
				default:
					return (short) mode;
			}
		}

		#endregion

		#region IToneSwitchPulse Events

		public event PulseChangeDelegate ToneSwitchPulseChange;
		public event PulseChangeDelegate AmPulseChange;

		/// <summary>
		/// Raises the event only when a handler is attached. With no handler the call does nothing.
		/// </summary>
		internal void RaiseToneSwitchPulseChange(bool state)
		{
			if (ToneSwitchPulseChange != null)
			{
				ToneSwitchPulseChange(state);
			}
		}

		internal void FireAmPulseChange(bool state)
		{
			if (AmPulseChange != null)
			{
				AmPulseChange(state);
			}
		}

		#endregion

		#region Connection

		public override void Connect()
		{
		}
		#endregion
	}
}

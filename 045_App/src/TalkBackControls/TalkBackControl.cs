/*
 * Sets the talkback (intercom) level and calibration on the device, and presents itself as a fixed
 * microphone input. Index, Input, SoundOn and Supported are constant, and their setters throw
 * NotSupportedException for any other value.
 */
using System;
using ZenveNo.StandardCommunication;
using System.Runtime.CompilerServices;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.Audiometer;
using Communication;
using StandardCommunication;

namespace TalkBackControls
{
	using CommandCode;

	using CommandCode;

	internal class TalkBackControl : HardwareConnection, ITalkBackControl, IInput
	{
		#region Properties
		private double talkbackLevel;
		#endregion
		#region Constructors
		public TalkBackControl(CommandSender sender) : base(sender) { }
		#endregion
		#region IInput members

		public int Index { get { return -1; } }

		public MicrophoneInput Input
		{
			get { return MicrophoneInput.MicrophoneTalkback; }
			set { if (value != MicrophoneInput.MicrophoneTalkback) throw new NotSupportedException(); }
		}
		#endregion
		#region ITalkBackControl Members

		public double Level
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return talkbackLevel; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				talkbackLevel = value;
				// Sends the level as hundredths below 120, so level 50 sends 7000. Convert.ToInt16
				// rounds to the nearest value and throws OverflowException outside the short
				// range.
				connection.SendValues(CommandCode.IntercomSetLevel, new object[] { Convert.ToInt16((120d - talkbackLevel) * 100d) });
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetHardwareCalibration(short calibrationChoice, double custixAtten, short custixNumber)
		{
			// The payload order is calibration choice, then attenuation, then number, all sent in
			// one SendParameters call.
			Parameters p = new Parameters();
			p.Write<short>(calibrationChoice);
			p.Write<float>(custixAtten);
			p.Write<short>(custixNumber);
			connection.SendParameters(CommandCode.IntercomSetCalibration, ref p);
		}
		#endregion


		#region IInput Members


		public bool SoundOn
		{
			get { return true; }
			set { if (value != true) throw new NotSupportedException(); }
		}

		public bool Supported
		{
			get { return true; }
		}

		#endregion
		#region Connection
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Connect()
		{
			// Sends 12000, the value for level 0, without changing talkbackLevel.
			connection.SendValues(CommandCode.IntercomSetLevel, new object[] { 12000 });
		}
		#endregion
	}
}

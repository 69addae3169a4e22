/*
 * Drives a monitor output's level and channel routing on the device, sending a command whenever
 * the on state, the level or a channel flag changes. The level is sent as the hardware value (120
 * - level) * 100, and off is sent as 12000. SetActiveChannels folds the channel flags into one bit
 * mask and sends zero while the monitor is off. Connect sends the neutral state, then marks the
 * monitor active with level 0 and all channels cleared.
 */
using System;
using ZenveNo.StandardCommunication;
using ZenveNo.HardwareControl.Audiometer;
using System.Threading;
using System.Runtime.CompilerServices;
using Communication;
using StandardCommunication;

namespace MonitorControls
{
	using CommandCode;

	using CommandCode;

	internal class MonitorControl2 : HardwareConnection, IMonitorControl
	{
		private bool active = false;
		private double level;
		/// <summary>
		/// Holds one flag per monitor channel, at indices 0 to 4. Index -1 in the indexer means no
		/// channel.
		/// </summary>
		private bool[] channelActive = new bool[5];

		private LevelChangedDelegate _levelChangedDelegate;
		public event LevelChangedDelegate LevelChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Adds the handler without a lock. If another thread replaced the delegate between
				// the read and CompareExchange, the loop retries with the newer value.
				LevelChangedDelegate handler = _levelChangedDelegate;
				LevelChangedDelegate oldHandler;
				do
				{
					oldHandler = handler;
					LevelChangedDelegate newHandler = (LevelChangedDelegate)Delegate.Combine(oldHandler, value);
					handler = Interlocked.CompareExchange(ref _levelChangedDelegate, newHandler, oldHandler);
				} while (handler != oldHandler);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				LevelChangedDelegate handler = _levelChangedDelegate;
				LevelChangedDelegate oldHandler;
				do
				{
					oldHandler = handler;
					LevelChangedDelegate newHandler = (LevelChangedDelegate)Delegate.Remove(oldHandler, value);
					handler = Interlocked.CompareExchange(ref _levelChangedDelegate, newHandler, oldHandler);
				} while (handler != oldHandler);
			}
		}
		public MonitorControl2(CommandSender sender) : base(sender) { }

		#region IMonitorControl Members
		public bool On
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return active; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				active = value;
				// For example, level 70 sends (120 - 70) * 100 = 5000.
				if(active)	
					connection.SendValues(CommandCode.SensSetLevel, new object[] { (120d - level) * 100d });
				else
					connection.SendValues(CommandCode.SensSetLevel, new object[] { 12000 });

				SetActiveChannels();
			}
		}

		public double Level
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return level; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				level = value;
				if (active) connection.SendValues(CommandCode.SensSetLevel, new object[] { (120d - level) * 100d });
			}
		}

		public bool this[int channel]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return channel == -1 ? false : channelActive[channel]; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Index -1 is ignored. Any other index outside 0 to 4 throws
				// IndexOutOfRangeException from the array.
				if (channel == -1) return;

				channelActive[channel] = value;
				SetActiveChannels();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetActiveChannels()
		{
			int flags = 0;
			if (active)
				for (int a = 0; a < channelActive.Length; ++a)
					if (channelActive[a]) flags |= (1 << a);
			connection.SendValues(CommandCode.SensSetChannel, new object[] { flags });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetHardwareCalibration(short calibrationChoice, double custixAtten, short custixNumber)
		{
			Parameters p = new Parameters();
			p.Write<short>(calibrationChoice);
			p.Write<float>(custixAtten);
			p.Write<short>(custixNumber);
			connection.SendParameters(CommandCode.SensSetCalibration, ref p);
		}
		#endregion

		#region Connection
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Connect()
		{
			// reset values before sending to device
			connection.SendValues(CommandCode.SensSetChannel, new object[] { 0 });
			connection.SendValues(CommandCode.SensSetLevel, new object[] { 12000 });
			// active becomes true without a level being resent, so the device keeps 12000, which
			// matches level 0 under the on formula.
			active = true;

			for (int a = 0; a < 5; ++a) channelActive[a] = false;
			level = 0;
		}
		#endregion
	}
}

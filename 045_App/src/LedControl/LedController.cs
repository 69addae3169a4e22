/*
 * Controls four single LEDs over a hardware connection by building byte parameters and sending
 * them as command 1025, with a setup command 2049 on connect. Every 1025 payload starts with byte
 * 1, followed by a byte selecting the action: a state code for one diode, 80 for intensity or 128
 * for flash rate. Groups and colored diodes are not offered: GroupCount is 0, and the group
 * indexer, the colored-diode setter, Clear and SupportedColors all throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.StandardCommunication;

namespace LedControl
{
	internal class LedController : Communication.HardwareConnection, ZenveNo.GeneralHardware.Auxiliary.ILedControl
	{
		private short intensity;
		private short flashRate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LedController(StandardCommunication.CommandSender sender) : base(sender)
		{
		}

		public int GroupCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
		}

		public ZenveNo.GeneralHardware.Auxiliary.ILedGroup this[int index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				throw new NotSupportedException(Resources.ErrorMessages.GetMessage(596));
			}
		}

		public int SingleDiodeCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 4;
			}
		}

		public IEnumerable<int> SingleDiodeIndexes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Yields 0, 1, 2, 3 from SingleDiodeCount.
				return Enumerable.Range(0, this.SingleDiodeCount);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSingleDiode(int index, bool on)
		{
			switch (on)
			{
			// The default branch covers false, so the bool maps to LedOff or LedOn.
			default:
				this.SetSingleDiode(index, LedState.LedOff);
				return;
			case true:
				this.SetSingleDiode(index, LedState.LedOn);
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSingleDiode(int index, ZenveNo.GeneralHardware.Auxiliary.LedState state)
		{
			Parameters p;
			p = default(Parameters);
			p.Write((byte)1);
			LedState led = state;
			// Off writes 64, on 48 and flash 112; any other state writes no byte here, so the
			// index byte follows the leading 1 directly.
			switch (led)
			{
			case LedState.LedOff:
				p.Write((byte)64);
				break;
			case LedState.LedOn:
				p.Write((byte)48);
				break;
			case LedState.LedFlash:
				p.Write((byte)112);
				break;
			default:
				break;
			}
			// Only the low six bits of the index are sent, so 65 addresses diode 1 and -1 becomes
			// 63.
			p.Write((byte)(63 & index));
			this.connection.SendParameters((CommandCode.CommandCode)1025, ref p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSingleColoredDiode(int index, ZenveNo.GeneralHardware.Auxiliary.LedState state, int color)
		{
			throw new NotSupportedException(Resources.ErrorMessages.GetMessage(698));
		}

		public short Intensity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.intensity;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The field is stored first, then only the low byte goes out: 300 is sent as 44.
				this.intensity = value;
				Parameters p = default(Parameters);
				p.Write((byte)1);
				p.Write((byte)80);
				p.Write((byte)this.intensity);
				this.connection.SendParameters((CommandCode.CommandCode)1025, ref p);
			}
		}

		public short FlashRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.flashRate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.flashRate = value;
				Parameters p = default(Parameters);
				p.Write((byte)1);
				p.Write((byte)128);
				p.Write((byte)this.flashRate);
				this.connection.SendParameters((CommandCode.CommandCode)1025, ref p);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			throw new NotSupportedException();
		}

		public IEnumerable<int> SupportedColors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				throw new NotSupportedException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Connect()
		{
			// Sends 1, 16, 0 as command 2049 instead of the 1025 used by the other setters.
			Parameters p;
			p = default(Parameters);
			p.Write((byte)1);
			p.Write((byte)16);
			p.Write((byte)0);
			this.connection.SendParameters((CommandCode.CommandCode)2049, ref p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Disconnect(bool value)
		{
			base.Disconnect(value);
		}
	}
}

/*
 * Wraps an IStandardCommunication link, turning enum command codes into ushort codes and
 * forwarding commands and event receivers to it. SetCommunication has to be called before sending
 * or registering, since those calls use the link without a null check. IsConnected and
 * UnregisterEventReceiver tolerate a missing link.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZenveNo.StandardCommunication;

namespace StandardCommunication
{
	internal class CommandSender
	{
		private IStandardCommunication communication;
		/// <summary>
		/// Created empty by the constructor; this class itself never reads it or adds to it.
		/// </summary>
		internal readonly List<Communication.HardwareConnection> devices;
		private int index;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsConnected()
		{
			if (this.communication == null)
			{
				// No link assigned counts as not connected.
				return false;
			}
			return this.communication.Connected;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetIndex()
		{
			return this.index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetIndex(int value)
		{
			this.index = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IStandardCommunication GetCommunication()
		{
			return this.communication;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCommunication(IStandardCommunication value)
		{
			this.communication = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendValues(CommandCode.CommandCode commandCode, params object[] paras16bit)
		{
			Parameters p = default(Parameters);
			p.WriteInt16Values(paras16bit);
			this.communication.SendCommand((ushort)commandCode, ref p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendParameters(CommandCode.CommandCode commandCode, ref Parameters parameters)
		{
			this.communication.SendCommand((ushort)commandCode, ref parameters);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterEventReceiver(CommandCode.CommandCode commandCode, NewEventDelegate receiver)
		{
			this.communication.SetEventReceiver((ushort)commandCode, receiver);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnregisterEventReceiver(CommandCode.CommandCode commandCode)
		{
			if (this.communication != null)
			{
				// Passing null clears the receiver for that code.
				this.communication.SetEventReceiver((ushort)commandCode, (NewEventDelegate)null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandSender()
		{
			this.devices = new List<Communication.HardwareConnection>();
		}
	}
}

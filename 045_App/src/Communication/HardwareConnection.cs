/*
 * Base class for hardware-facing objects. Each instance keeps its command sender for later
 * commands and, when the sender is non-null, adds itself to that sender's device list. Subclasses
 * must implement Connect. Disconnect does nothing unless it is overridden.
 */
using System.Runtime.CompilerServices;
using ZenveNo.StandardCommunication;
using AudiometerChannels;
using StandardCommunication;
using Audiometer;
namespace Communication;

internal abstract class HardwareConnection
{
	internal readonly CommandSender connection;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public HardwareConnection(CommandSender sender)
	{
		connection = sender;
		// A null sender is accepted; the object is then not registered, and connection stays null.
		if (sender != null)
		{
			sender.devices.Add(this);
		}
	}

	public abstract void Connect();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void Disconnect(bool force)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal void RequestParameters()
	{
		Parameters parameters = default(Parameters);
		connection.SendParameters(CommandCode.CommandCode.RequestParameters, ref parameters);
	}
}

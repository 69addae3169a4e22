/*
 * Forwards the internal control calls to the remote object with the given id, using the reserved
 * method ids. CleanUp is sent only while the client is connected, so nothing is attempted on a
 * closed link.
 */
namespace ZenveNo.InterfaceRemoteControl
{
	public class RemoteIInternalControl : IInternalControl
	{
		public RemoteIInternalControl(InterfaceCommClient commClient, int id)
		{
			this.commClient = commClient;
			this.id = id;
		}

		public void SetStructure(byte[] structure)
		{
			this.commClient.CallMethod(this.id, (int)ReservedMethodIds.SetStructure, new object[] { structure });
		}

		public IMasterInterface GetRootObject()
		{
			return this.commClient.CallMethod<IMasterInterface>(this.id, (int)ReservedMethodIds.GetRootObject);
		}

		public void CleanUp()
		{
			if (this.commClient.IsConnected)
			{
				this.commClient.CallMethod(this.id, (int)ReservedMethodIds.RemoteCleanUp);
			}
		}

		private readonly InterfaceCommClient commClient;
		private readonly int id;
	}
}

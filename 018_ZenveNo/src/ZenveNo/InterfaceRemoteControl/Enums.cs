namespace ZenveNo.InterfaceRemoteControl
{
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Method ids reserved for the internal control interface.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "Class has name Methods")]
	public enum ReservedMethodIds
	{
		/// <summary>
		/// These ids are dispatched on object id 1, the control interface.
		/// </summary>
		SetStructure = 1,
		GetRootObject = 4,
		RemoteCleanUp = 5,
	}

	/// <summary>
	/// Ids 1 and 2 are always registered again after cleanup; dynamic ids start at 3.
	/// </summary>
	public enum ReservedObjectIds
	{
		ClientInterface = 1,
		RootObject = 2,
	}
}

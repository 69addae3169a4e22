namespace ZenveNo.InterfaceRemoteControl
{
	/// <summary>
	/// Called when the communcation stopped but unloading of the assemblies failed.
	/// </summary>
	public delegate void ObjectsInvalidDelegate();
}

namespace Storage
{
	/// <summary>
	/// Operation announced to the device with StartDataWrite.
	/// </summary>
	internal enum StorageOperation
	{
		WriteBlock = 1
	}
}

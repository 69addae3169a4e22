namespace MonitorSettings
{
	/// <summary>
	/// Enable word for the monitor and the stereo input routing.
	/// </summary>
	internal enum MonitorEnable
	{
		Disabled = 0,
		Enabled = 1
	}
}

namespace ZALNERO.Landetor.Common.HardwareControl.Hardware
{
	/// <summary>
	/// Names of the unit's drivers. The real driver's hardware id is not in the repo: the name is
	/// a neutral placeholder, its own key.
	/// </summary>
	internal static class Naming2
	{
		internal const string Win32Driver = "Win32Driver";
	}
}

namespace ZALNERO.Landetor.Common.HardwareControl.Properties
{
	/// <summary>
	/// The data the simulated unit serves (the part's .resx is not in the repo), in its plainest
	/// form: SimLicData is a licence block of licence id 0, i.e. no licence; SimCalData is an empty
	/// calibration, nothing stored.
	/// </summary>
	internal static class Resources
	{
		internal static byte[] SimLicData
		{
			get { return new byte[8]; }
		}

		internal static byte[] SimCalData
		{
			get { return new byte[0]; }
		}
	}
}

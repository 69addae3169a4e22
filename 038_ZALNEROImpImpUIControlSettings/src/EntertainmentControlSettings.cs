using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	/// <summary>
	/// Display options of the entertainment view, which has none besides its name.
	/// </summary>
	public class EntertainmentControlSettings : UIControlSettings
	{
		public EntertainmentControlSettings()
		{
			Name = ImpConstants.EntertainmentControlName;
		}
	}
}

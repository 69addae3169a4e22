using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	/// <summary>
	/// Display options of the ETF1 view, which has none besides its name.
	/// </summary>
	public class ETF1ControlSettings : UIControlSettings
	{
		public ETF1ControlSettings()
		{
			Name = ImpConstants.ETF1ControlName;
		}
	}
}

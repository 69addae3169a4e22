using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	/// <summary>
	/// Display options of the reflex decay view, which has none besides its name.
	/// </summary>
	public class DecayControlSettings : UIControlSettings
	{
		public DecayControlSettings()
		{
			Name = ImpConstants.ReflexDecayControlName;
		}
	}
}

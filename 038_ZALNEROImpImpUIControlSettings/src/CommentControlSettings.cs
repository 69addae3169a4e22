using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	/// <summary>
	/// Display options of the comment view, which has none besides its name.
	/// </summary>
	public class CommentControlSettings : UIControlSettings
	{
		public CommentControlSettings()
		{
			Name = ImpConstants.CommentControlName;
		}
	}
}

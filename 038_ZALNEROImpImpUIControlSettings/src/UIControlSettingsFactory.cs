/*
 * Turns a stored control name into a new settings object of the matching type, built with its
 * default constructor.
 */
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	public static class UIControlSettingsFactory
	{
		/// <summary>
		/// Names are compared one after another with ordinal, case-sensitive string equality, so
		/// the first matching constant wins. A name that matches none of them, including one that
		/// differs only in case, returns null, and the caller has to handle that.
		/// </summary>
		public static UIControlSettings Create(string name)
		{
			if (name == ImpConstants.TympControlName)			return new TympControlSettings();
			if (name == ImpConstants.ReflexControlName)			return new ReflexControlSettings();
			if (name == ImpConstants.ReflexDecayControlName)		return new DecayControlSettings();
			if (name == ImpConstants.ReflexLatencyControlName)	return new LatencyControlSettings();
			if (name == ImpConstants.ETF1ControlName)			return new ETF1ControlSettings();
			if (name == ImpConstants.ETF2ControlName)			return new ETF2ControlSettings();
			if (name == ImpConstants.ETF3ControlName)			return new ETF3ControlSettings();
			if (name == ImpConstants.CommentControlName)		return new CommentControlSettings();
			if (name == ImpConstants.EntertainmentControlName)	return new EntertainmentControlSettings();
			return null;
		}
	}
}

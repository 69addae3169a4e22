namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Hands the current measurement settings to the steps.
	/// </summary>
	internal class SettingsProvider
	{
		private readonly MeasurementSettings settings = new MeasurementSettings();

		public MeasurementSettings GetSettings()
		{
			return settings;
		}
	}
}

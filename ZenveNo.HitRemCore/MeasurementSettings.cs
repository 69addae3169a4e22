namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// The user's settings a measurement step reads.
	/// </summary>
	internal class MeasurementSettings
	{
		/// <summary>
		/// When set, a reference step is skipped for a transducer pair whose references are
		/// already stored.
		/// </summary>
		public bool AutomaticLinearization { get; set; }
	}
}

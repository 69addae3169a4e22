using ZenveNo.GeneralHardware.HitRem;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// The transducer pair a measurement uses; FileNameId labels the stored references of the
	/// pair.
	/// </summary>
	internal class TransducerConfiguration
	{
		public InputTransducer RefenceTransducer { get; set; }

		public OutputTransducer OutputTransducer { get; set; }

		public string FileNameId { get; set; }
	}
}

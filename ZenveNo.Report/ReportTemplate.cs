namespace ZenveNo.Report
{
	/// <summary>
	/// A named report template; Template holds its page as MHT text.
	/// </summary>
	public class ReportTemplate
	{
		public ReportTemplate(string name)
		{
			Name = name;
		}

		public string Name { get; set; }

		public string Template { get; set; }

		/// <summary>
		/// The template a new report starts from.
		/// </summary>
		public bool CurrentTemplate { get; set; }
	}
}

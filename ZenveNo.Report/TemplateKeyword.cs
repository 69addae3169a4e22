namespace ZenveNo.Report
{
	/// <summary>
	/// A keyword a report template names as ##Name##. Editable keywords are written by the user and
	/// their content is kept as MHT; the others hold their content as it is inserted.
	/// </summary>
	public class TemplateKeyword
	{
		public string Name { get; set; }

		public string Content { get; set; }

		public bool Editable { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}

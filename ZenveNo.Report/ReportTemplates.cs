using System.Collections;
using System.IO;
using System.Xml.Linq;

namespace ZenveNo.Report
{
	/// <summary>
	/// The report templates and the keywords they use, kept in one XML file.
	/// </summary>
	public class ReportTemplates
	{
		private readonly ArrayList templates = new ArrayList();

		public ArrayList Templates
		{
			get { return templates; }
		}

		/// <summary>
		/// A settable reference, which EditorForm replaces after the template dialog closes.
		/// </summary>
		public ArrayList Keywords { get; set; } = new ArrayList();

		/// <summary>
		/// The first template of that name, or null.
		/// </summary>
		public ReportTemplate GetTemplate(string name)
		{
			foreach (ReportTemplate template in templates)
			{
				// First match wins, so with duplicate names the later templates can't be reached
				// by name.
				if (template.Name == name)
					return template;
			}
			return null;
		}

		public void Remove(string name)
		{
			ReportTemplate template = GetTemplate(name);
			// Removes only the first of any duplicates. An unknown name does nothing.
			if (template != null)
				templates.Remove(template);
		}

		/// <summary>
		/// No file gives an empty set.
		/// </summary>
		public static ReportTemplates Load(string path)
		{
			ReportTemplates result = new ReportTemplates();
			if (!File.Exists(path))
				return result;

			XElement root = XElement.Load(path);
			// Templates and keywords are read in file order, the same order Save writes them in.
			foreach (XElement element in root.Elements("Template"))
			{
				ReportTemplate template = new ReportTemplate((string)element.Attribute("Name"));
				template.Template = element.Value;
				// The bool cast throws when Current is missing, while a missing Name only gives
				// null.
				template.CurrentTemplate = (bool)element.Attribute("Current");
				result.Templates.Add(template);
			}
			foreach (XElement element in root.Elements("Keyword"))
			{
				TemplateKeyword keyword = new TemplateKeyword();
				keyword.Name = (string)element.Attribute("Name");
				// Throws when Editable is missing, as Current does above.
				keyword.Editable = (bool)element.Attribute("Editable");
				keyword.Content = element.Value;
				result.Keywords.Add(keyword);
			}
			return result;
		}

		public void Save(string path)
		{
			XElement root = new XElement("ReportTemplates");
			foreach (ReportTemplate template in templates)
				root.Add(new XElement("Template", new XAttribute("Name", template.Name), new XAttribute("Current", template.CurrentTemplate), template.Template ?? ""));
			foreach (TemplateKeyword keyword in Keywords)
				root.Add(new XElement("Keyword", new XAttribute("Name", keyword.Name), new XAttribute("Editable", keyword.Editable), keyword.Content ?? ""));
			// GetFullPath first, so a bare file name still yields a folder to create.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			root.Save(path);
		}
	}
}

using System.Collections.Generic;
using System.Linq;
using System.Xml;

using ZenveNo.XmlTools;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	/// <summary>
	/// The display options of the views a test (or the combined screen) shows, stored in a
	/// TestViewSettings element: one child per view, named after it, with the view's options in
	/// its Settings child. Without stored views the test uses its default view.
	/// </summary>
	public class TestViewSettings
	{
		private readonly List<UIControlSettings> views = new List<UIControlSettings>();

		/// <summary>
		/// True while no view options are stored.
		/// </summary>
		public bool UseDefaultView
		{
			get { return views.Count == 0; }
		}

		/// <summary>
		/// Reads the views' options from element (null: none). Children that name no known
		/// view are skipped.
		/// </summary>
		public void LoadFromXml(XmlElement element)
		{
			views.Clear();
			if (element == null)
				return;

			foreach (XmlElement viewElement in element.ChildNodes.OfType<XmlElement>())
			{
				UIControlSettings view = UIControlSettingsFactory.Create(viewElement.Name);
				if (view == null)
					continue;
				view.LoadFromXML(XmlHelper.SelectSingleNode(viewElement, "Settings"));
				views.Add(view);
			}
		}

		/// <summary>
		/// Writes a TestViewSettings element (or one of the given name) with the views' options
		/// under parent and returns it.
		/// </summary>
		public XmlElement SaveToXml(XmlElement parent, string name = "TestViewSettings")
		{
			XmlElement element = XmlHelper.AddElement(parent, name);
			foreach (UIControlSettings view in views)
			{
				view.SaveToXML(element);
			}
			return element;
		}
	}
}

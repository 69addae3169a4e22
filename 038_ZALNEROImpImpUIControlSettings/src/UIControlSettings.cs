using System.Xml;

using ZenveNo.XmlTools;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	/// <summary>
	/// Base of the display options of one impedance view. SaveToXML writes an element named
	/// after the view (Name) and returns it for the subclass to fill.
	/// </summary>
	public abstract class UIControlSettings
	{
		/// <summary>
		/// The view's name, e.g. ImpConstants.TympControlName.
		/// </summary>
		public string Name { get; set; }

		public virtual void LoadFromXML(XmlElement element)
		{
		}

		public virtual XmlElement SaveToXML(XmlElement parent)
		{
			return XmlHelper.AddElement(parent, Name);
		}
	}
}

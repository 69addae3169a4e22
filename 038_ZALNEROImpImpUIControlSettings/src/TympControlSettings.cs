/*
 * Stores the tympanometry control's display choices, meaning the Y, B and G flags, a compensated
 * flag and an EarSide value, and moves them to and from XML after the base class. Save writes them
 * under Settings/Display of the base's element. Load reads them from a Display child of the
 * element passed in. Booleans are stored as lowercase text and the ear side as its enum name.
 */
using System;
using System.Xml;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	public class TympControlSettings : UIControlSettings
	{
		public bool showY;
		public bool showB;
		public bool showG;
		public EarSide earSide;
		public bool showCompensated;

		/// <summary>
		/// showY starts true; showB, showG and showCompensated start false, and earSide holds the
		/// enum's zero value until loaded.
		/// </summary>
		public TympControlSettings()
		{
			showY = true;
			Name = ImpConstants.TympControlName;
		}

		public override void LoadFromXML(XmlElement element)
		{
			base.LoadFromXML(element);

			XmlElement displayElement = XmlHelper.SelectSingleNode(element, "Display");
			showY   = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showY").InnerText);
			showB   = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showB").InnerText);
			showG   = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showG").InnerText);
			// Each boolean element must contain "true", "false", "1" or "0", or
			// XmlConvert.ToBoolean throws.
			showCompensated = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showCompensated").InnerText);
			// Enum.Parse is case-sensitive here and throws ArgumentException on text that is
			// neither a member name nor a number; SaveToXML writes earSide.ToString(), the member
			// name for defined values, so saved text parses back.
			earSide = (EarSide)Enum.Parse(typeof(EarSide), XmlHelper.SelectSingleNode(displayElement, "earSide").InnerText);
		}

		public override XmlElement SaveToXML(XmlElement parent)
		{
			XmlElement result = base.SaveToXML(parent);

			XmlElement settingsElement = XmlHelper.AddElement(result, "Settings");
			XmlElement displayElement = XmlHelper.AddElement(settingsElement, "Display");
			XmlHelper.AddElement(displayElement, "showY", showY.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showB", showB.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showG", showG.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showCompensated", showCompensated.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "unreadableElement", "unreadableValue");
			XmlHelper.AddElement(displayElement, "earSide", earSide.ToString());

			return result;
		}
	}
}

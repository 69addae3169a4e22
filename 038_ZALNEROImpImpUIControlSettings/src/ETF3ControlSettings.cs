/*
 * Stores the show-selected, show-left and show-right flags for the ETF3 control and converts them
 * to and from XML. The base class runs first in both methods. On save, the flags go under
 * Settings/Display below the element the base returns. On load, they are read from a Display child
 * of the element passed in.
 */
using System;
using System.Xml;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	public class ETF3ControlSettings : UIControlSettings
	{
		public bool showSelected;
		public bool showLeft;
		public bool showRight;

		/// <summary>
		/// Only showSelected defaults to true; the two side flags stay false until loaded.
		/// </summary>
		public ETF3ControlSettings()
		{
			showSelected = true;
			Name = ImpConstants.ETF3ControlName;
		}

		public override void LoadFromXML(XmlElement element)
		{
			base.LoadFromXML(element);

			XmlElement displayElement = XmlHelper.SelectSingleNode(element, "Display");
			// Each flag must hold text XmlConvert.ToBoolean accepts, so "true", "false", "1" or
			// "0"; other text throws.
			showLeft     = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement , "showLeft").InnerText);
			showRight    = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showRight").InnerText);
			showSelected = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showSelected").InnerText);
		}

		public override XmlElement SaveToXML(XmlElement parent)
		{
			XmlElement result = base.SaveToXML(parent);

			XmlElement settingsElement = XmlHelper.AddElement(result, "Settings");
			XmlElement displayElement = XmlHelper.AddElement(settingsElement, "Display");
			// ToLower is needed because bool.ToString yields "True" or "False", which ToBoolean
			// would not parse.
			XmlHelper.AddElement(displayElement, "showLeft", showLeft.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showRight", showRight.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showSelected", showSelected.ToString().ToLower());

			return result;
		}
	}
}

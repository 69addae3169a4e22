/*
 * Keeps the reflex-latency control's display flags, covering the left side, the right side and the
 * selected ear, and serializes them through XML. Each method lets the base class go first.
 * SaveToXML writes the flags into a Settings/Display chain under the base's element, and
 * LoadFromXML takes them from a Display child of its argument. The factory maps
 * ReflexLatencyControlName to this class.
 */
using System;
using System.Xml;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	public class LatencyControlSettings : UIControlSettings
	{
		public bool showSelectedEar;
		public bool showLeft;
		public bool showRight;

		/// <summary>
		/// showSelectedEar defaults to true, the side flags to false.
		/// </summary>
		public LatencyControlSettings()
		{
			showSelectedEar = true;
			Name = ImpConstants.ReflexLatencyControlName;
		}

		public override void LoadFromXML(XmlElement element)
		{
			base.LoadFromXML(element);

			XmlElement displayElement = XmlHelper.SelectSingleNode(element, "Display");
			showLeft           =  XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showLeft").InnerText);
			showRight          =  XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showRight").InnerText);
			// The element name is showSelectedEar, not showSelected as in the ETF classes, so
			// files for the two kinds are not interchangeable.
			showSelectedEar    =  XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(displayElement, "showSelectedEar").InnerText);
		}

		public override XmlElement SaveToXML(XmlElement parent)
		{
			XmlElement result = base.SaveToXML(parent);

			XmlElement settingsElement = XmlHelper.AddElement(result, "Settings");
			XmlElement displayElement = XmlHelper.AddElement(settingsElement, "Display");
			// Lowercased so the written "true"/"false" parses with XmlConvert.ToBoolean on reload.
			XmlHelper.AddElement(displayElement, "showLeft", showLeft.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showRight", showRight.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showSelectedEar", showSelectedEar.ToString().ToLower());

			return result;
		}
	}
}

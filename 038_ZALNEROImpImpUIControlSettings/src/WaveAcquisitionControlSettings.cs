/*
 * Stores the wave-acquisition control's display flags and converts them to and from XML.
 * LoadFromXML requires the element to be named exactly WaveAcquisitionModule, then reads showLeft,
 * showRight and showSelectedEar from its Settings/Display child. That is the same nesting
 * SaveToXML builds under the element the base class returns. The base class runs first in both
 * directions.
 */
using System;
using System.Xml;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpUIControlSettings
{
	public class WaveAcquisitionControlSettings : UIControlSettings
	{
		public bool showSelectedEar;
		public bool showLeft;
		public bool showRight;

		public override void LoadFromXML(XmlElement element)
		{
			base.LoadFromXML(element);
			// The comparison is ordinal and case-sensitive; a mismatch throws only after the base
			// has loaded, leaving the flags as they were.
			if (element.Name != "WaveAcquisitionModule")
				throw new Exception("WaveAcquisitionControlSettings: wrong 'name' attribute in configuration file.");

			// Read from the Settings/Display child SaveToXML writes; each value must be "true",
			// "false", "1" or "0".
			element = XmlHelper.SelectSingleNode(element, "Settings/Display");
			// Values other than "true", "false", "1" or "0" make XmlConvert.ToBoolean throw
			// FormatException.
			showLeft     =  XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "showLeft").InnerText);
			showRight    =  XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "showRight").InnerText);
			showSelectedEar    =  XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "showSelectedEar").InnerText);
		}

		public override XmlElement SaveToXML(XmlElement parent)
		{
			XmlElement result = base.SaveToXML(parent);

			XmlElement settingsElement = XmlHelper.AddElement(result, "Settings");
			XmlElement displayElement = XmlHelper.AddElement(settingsElement, "Display");
			// Written in lowercase so XmlConvert.ToBoolean accepts the saved text.
			XmlHelper.AddElement(displayElement, "showLeft", showLeft.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showRight", showRight.ToString().ToLower());
			XmlHelper.AddElement(displayElement, "showSelectedEar", showSelectedEar.ToString().ToLower());

			return result;
		}

		/// <summary>
		/// Only showSelectedEar defaults to true; Name is not assigned by this constructor.
		/// </summary>
		public WaveAcquisitionControlSettings()
		{
			showSelectedEar    = true;
		}
	}
}

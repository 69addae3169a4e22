namespace ZALNERO.Imp.ImpUIControlSettings
{
    using System;
    using System.Xml;

    using ZenveNo.XmlTools;

    /// <summary>
    /// Class that contains the field with the settings of the user interface of the Time domain module.
    /// </summary>
    public class WBRTimeDomainControlSettings : UIControlSettings
    {
        /// <summary>
        /// Whether to show the universal button in UI.
        /// </summary>
        public bool showSelectedEar = true;

        /// <summary>
        /// Whether the phantom of the left ear is shown in UI.
        /// </summary>
        public bool showLeft;

        /// <summary>
        /// Whether the phantom of the right ear should been shown in UI.
        /// </summary>
        public bool showRight;

        /// <inheritdoc/>
        public override void LoadFromXML(XmlElement element)
        {
            // The base class reads its own part of the element before the name check below.
            base.LoadFromXML(element);

            // This only accepts the element this panel writes. Any other name stops loading with
            // an exception, before any field is changed.
            if (element.Name != "WBR_TimeDomainUIControl")
            {
                throw new Exception("WBRTimeDomainControlSettings");
            }

            // XmlConvert.ToBoolean accepts only "true", "false", "1" or "0" (trimmed). A value
            // written as "True" would throw here, which is why SaveToXML lowers the case.
            showLeft = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_left").InnerText);
            showRight = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_right").InnerText);
            showSelectedEar = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_selected_ear").InnerText);
        }

        /// <inheritdoc/>
        public override XmlElement SaveToXML(XmlElement parent)
        {
            // The base element is created first, and the phantom ear flags are nested under it at
            // control_settings/phantom_ears.
            XmlElement s = base.SaveToXML(parent);

            // These element names must stay the same as the paths read in LoadFromXML, or loading
            // a saved file will fail.
            XmlElement p = XmlHelper.AddElement(s, "control_settings");
            XmlElement t = XmlHelper.AddElement(p, "phantom_ears");

            // The value is lowered from "True" or "False" to "true" or "false" so that
            // XmlConvert.ToBoolean can parse it on load.
            XmlHelper.AddElement(t, "show_left", showLeft.ToString().ToLower());
            XmlHelper.AddElement(t, "show_right", showRight.ToString().ToLower());
            XmlHelper.AddElement(t, "show_selected_ear", showSelectedEar.ToString().ToLower());

            return s;
        }
    }
}

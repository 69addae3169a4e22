namespace ZALNERO.Imp.ImpUIControlSettings
{
    using System;
    using System.Xml;

    using ZenveNo.XmlTools;

    /// <summary>
    /// Class to represent the settings of WBTymp module's UI control.
    /// </summary>
    public class WideBandTympanometryControlSettings : UIControlSettings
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
            // The base class reads its part of the element before this class checks the name and
            // reads the ear flags.
            base.LoadFromXML(element);

            // A mismatched element name throws, so settings meant for another panel are never
            // loaded into this one.
            if (element.Name != "WBTympUIControl")
            {
                throw new Exception("WideBandTympanometryControlSettings");
            }

            // XmlConvert.ToBoolean accepts "true", "false", "1" or "0", but not "True". The saved
            // text is lowered for this reason.
            showLeft = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_left").InnerText);
            showRight = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_right").InnerText);
            showSelectedEar = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_selected_ear").InnerText);
        }

        /// <inheritdoc/>
        public override XmlElement SaveToXML(XmlElement parent)
        {
            XmlElement s = base.SaveToXML(parent);

            // These names must match the paths read in LoadFromXML for a saved file to load again.
            XmlElement p = XmlHelper.AddElement(s, "control_settings");
            XmlElement t = XmlHelper.AddElement(p, "phantom_ears");

            // bool.ToString() gives "True", and lowering it gives "true", which
            // XmlConvert.ToBoolean can parse.
            XmlHelper.AddElement(t, "show_left", showLeft.ToString().ToLower());
            XmlHelper.AddElement(t, "show_right", showRight.ToString().ToLower());
            XmlHelper.AddElement(t, "show_selected_ear", showSelectedEar.ToString().ToLower());

            return s;
        }
    }
}

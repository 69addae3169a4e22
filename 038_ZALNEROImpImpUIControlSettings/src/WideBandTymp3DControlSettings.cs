/*
 * Carries three phantom-ear display flags through XML and back. Loading runs the base load,
 * requires the element name WBTymp3DUIControl, then parses each flag from
 * control_settings/phantom_ears. Saving builds the same path under the element from the base save,
 * so the output matches what loading expects.
 */
namespace ZALNERO.Imp.ImpUIControlSettings
{
    using System;
    using System.Xml;

    using ZenveNo.XmlTools;

    /// <summary>
    /// Defines various settings for WBTymp3D control
    /// </summary>
    public class WideBandTymp3DControlSettings : UIControlSettings
    {
        /// <summary>
        /// show selected ear
        /// </summary>
        public bool showSelectedEar = true;

        /// <summary>
        /// show left
        /// </summary>
        public bool showLeft;

        /// <summary>
        /// show right
        /// </summary>
        public bool showRight;

        /// <inheritdoc/>
        public override void LoadFromXML(XmlElement element)
        {
            base.LoadFromXML(element);

            // The name check runs after the base load, so the base has already processed a
            // mismatched element before this exception stops the load.
            if (element.Name != "WBTymp3DUIControl")
            {
                throw new Exception("WideBandTymp3DControlSettings");
            }

            // XmlConvert.ToBoolean accepts only true, false, 1 or 0 and throws otherwise, so a
            // capitalised "True" fails here.
            showLeft = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_left").InnerText);
            showRight = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_right").InnerText);
            showSelectedEar = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(element, "control_settings/phantom_ears/show_selected_ear").InnerText);
        }

        /// <inheritdoc/>
        public override XmlElement SaveToXML(XmlElement parent)
        {
            XmlElement s = base.SaveToXML(parent);

            XmlElement p = XmlHelper.AddElement(s, "control_settings");
            XmlElement t = XmlHelper.AddElement(p, "phantom_ears");

            XmlHelper.AddElement(t, "show_left", showLeft.ToString().ToLower());
            XmlHelper.AddElement(t, "show_right", showRight.ToString().ToLower());
            XmlHelper.AddElement(t, "show_selected_ear", showSelectedEar.ToString().ToLower());

            return s;
        }
    }
}

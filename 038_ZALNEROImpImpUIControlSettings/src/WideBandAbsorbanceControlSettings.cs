/*
 * Holds three phantom-ear display flags for a control and saves them as lowercase booleans in a
 * control_settings/phantom_ears block under the element returned by the base save; showSelectedEar
 * starts true, while the two side flags start false.
 */
namespace ZALNERO.Imp.ImpUIControlSettings
{
    using System;
    using System.Xml;

    using ZenveNo.XmlTools;

    /// <summary>
    /// Class to configure UIControlAC
    /// </summary>
    public class WideBandAbsorbanceControlSettings : UIControlSettings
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
        }

        ///<inheritdoc/>
        public override XmlElement SaveToXML(XmlElement parent)
        {
            XmlElement s = base.SaveToXML(parent);

            XmlElement p = XmlHelper.AddElement(s, "control_settings");
            XmlElement p1 = XmlHelper.AddElement(p, "phantom_ears");

            // bool.ToString yields "True" or "False", and lowering it gives the "true"/"false"
            // form that XmlConvert.ToBoolean reads back in the sibling settings classes.
            XmlHelper.AddElement(p1, "show_left", showLeft.ToString().ToLower());
            XmlHelper.AddElement(p1, "show_right", showRight.ToString().ToLower());
            XmlHelper.AddElement(p1, "show_selected_ear", showSelectedEar.ToString().ToLower());

            return s;
        }
    }
}

using System.Xml.Serialization;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// A band of hearing levels an audiogram can shade and name (e.g. a degree of hearing loss).
    /// </summary>
    public class ClassificationArea
    {
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// The band's upper hearing level in dB HL.
        /// </summary>
        [XmlAttribute]
        public double From { get; set; }

        /// <summary>
        /// The band's lower hearing level in dB HL.
        /// </summary>
        [XmlAttribute]
        public double To { get; set; }

        /// <summary>
        /// The shading's colour as ARGB.
        /// </summary>
        [XmlAttribute]
        public int Color { get; set; }
    }
}

using System.Xml.Serialization;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// A speech sound (phoneme) or an everyday sound placed on the audiogram at its frequency
    /// and level.
    /// </summary>
    public class PhonemeSound
    {
        [XmlAttribute]
        public string Text { get; set; }

        [XmlAttribute]
        public double Frequency { get; set; }

        [XmlAttribute]
        public double Level { get; set; }

        /// <summary>
        /// True for an everyday sound, false for a phoneme.
        /// </summary>
        [XmlAttribute]
        public bool IsSound { get; set; }
    }
}

using System.Drawing;
using System.Xml.Serialization;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// A line of text the HLS test shows, with its colour.
    /// </summary>
    public class TextElement
    {
        public string Text { get; set; }

        [XmlIgnore]
        public Color Color { get; set; }

        /// <summary>
        /// The colour as ARGB, as the protocol file keeps it.
        /// </summary>
        public int ColorArgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }
    }
}

using System.Drawing;
using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The QuickSIN test's setup, a speech setup; it also holds the captions and colours of the
    /// result table's title and its four rows, and whether the fourth column is shown.
    /// </summary>
    public class QuickSinSetup : SpeechSetup
    {
        public QuickSinSetup()
            : base(TestType.QuickSIN)
        {
            StartIntensity = 70;
            TextTop = Text1 = Text2 = Text3 = Text4 = "";
            ColorTop = Color1 = Color2 = Color3 = Color4 = Color.Transparent;
        }

        public bool QuickSINShowCol4 { get; set; }

        public string TextTop { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public string Text4 { get; set; }

        [XmlIgnore]
        public Color ColorTop { get; set; }

        [XmlIgnore]
        public Color Color1 { get; set; }

        [XmlIgnore]
        public Color Color2 { get; set; }

        [XmlIgnore]
        public Color Color3 { get; set; }

        [XmlIgnore]
        public Color Color4 { get; set; }

        /// <summary>
        /// The colours as ARGB, as the protocol file keeps them.
        /// </summary>
        public int ColorTopArgb
        {
            get { return ColorTop.ToArgb(); }
            set { ColorTop = Color.FromArgb(value); }
        }

        public int Color1Argb
        {
            get { return Color1.ToArgb(); }
            set { Color1 = Color.FromArgb(value); }
        }

        public int Color2Argb
        {
            get { return Color2.ToArgb(); }
            set { Color2 = Color.FromArgb(value); }
        }

        public int Color3Argb
        {
            get { return Color3.ToArgb(); }
            set { Color3 = Color.FromArgb(value); }
        }

        public int Color4Argb
        {
            get { return Color4.ToArgb(); }
            set { Color4 = Color.FromArgb(value); }
        }
    }
}

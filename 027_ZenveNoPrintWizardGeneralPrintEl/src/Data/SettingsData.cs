namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    using System.Xml.Serialization;

    /// <summary>
    /// The settings of one general print element, kept by the element as XML in PrintSettings.
    /// </summary>
    [XmlRoot("SettingsData")]
    public class SettingsData
    {
        public string Text { get; set; }

        /// <summary>Quarter turns in degrees: 0, 90, 180 or 270.</summary>
        public int Rotation { get; set; }

        public bool Border { get; set; }

        public bool RoundedCorners { get; set; }

        /// <summary>The font as written by ZenveNo.UI.Logic.Serializer.ToString(Font).</summary>
        public string Font { get; set; }

        public bool ShowLabels { get; set; }

        /// <summary>Bit mask of Modules flags.</summary>
        public int Modules { get; set; }

        public bool UseGlobalSettings { get; set; }

        public LocalSettings LocalSettings { get; set; }

        public DateTimeFormat DateTimeFormat { get; set; }

        /// <summary>A culture name such as "de-DE"; empty for the current culture.</summary>
        public string CultureInfo { get; set; }

        public bool UseCurrentCulture { get; set; }

        public bool FitToSize { get; set; }

        public bool Wrap { get; set; }

        /// <summary>A System.Windows.Forms.HorizontalAlignment value.</summary>
        public int HorizontalAlignment { get; set; }
    }
}

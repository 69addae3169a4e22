namespace ZenveNo.PrintWizard
{
    using ZALNERO.AUD.AUDCommon.Enums;
    using ZALNERO.AUD.AUDTestUIPrint;
    using ZenveNo.GeneralSuiteAndModuleInterface;

    /// <summary>
    /// The settings of an AUD page element, kept as XML in its PrintSettings string: what it
    /// shows (tests, ear, tables, overlays, symbols), its header and font, border and rotation.
    /// </summary>
    public class PrintElementSettings
    {
        public PrintElementSettings()
        {
            TestTypes = AUDTestType.Tone;
            EarSide = EarSide.Both;
            Header = string.Empty;
            ShowMaskingTable = true;
            ShowACMaskingTable = true;
            ShowBCMaskingTable = true;
            ShowNormcurveDescriptions = true;
            PhonemesFontSize = 20;
        }

        public AUDTestType TestTypes { get; set; }

        public EarSide EarSide { get; set; }

        public string Header { get; set; }

        /// <summary>
        /// The font as ZenveNo.UI.Logic.Serializer writes it; null for the element's own.
        /// </summary>
        public string Font { get; set; }

        public bool Border { get; set; }

        /// <summary>
        /// 0, 90, 180 or 270 degrees.
        /// </summary>
        public int Rotation { get; set; }

        /// <summary>
        /// Bone-conduction symbols drawn beside their frequency rather than on it.
        /// </summary>
        public bool OffSetBC { get; set; }

        public bool ShowMaskedThresholdsOnly { get; set; }

        public bool ShowSpeechBanana { get; set; }

        public bool ShowMaskingTable { get; set; }

        public bool ShowACMaskingTable { get; set; }

        public bool ShowBCMaskingTable { get; set; }

        public bool ShowFFMaskingTable { get; set; }

        public bool ShowIPMaskingTable { get; set; }

        public bool ShowClassificationAreas { get; set; }

        public bool ShowPhonemes { get; set; }

        public bool ShowSoundExamples { get; set; }

        public int PhonemesFontSize { get; set; }

        public bool ShowNormcurveDescriptions { get; set; }

        public TableType SpeechTableType { get; set; }

        public Symbols Symbols { get; set; }
    }
}

using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// Settings common to every test of a protocol.
    /// </summary>
    public class CommonSetup
    {
        /// <summary>
        /// XmlSerializer calls this constructor before it reads a file, so these defaults remain
        /// for any element a saved protocol lacks.
        /// </summary>
        public CommonSetup()
        {
            IntensitySteps = IntensitySteps.RegularStep;
            StartScreen = TestType.Tone;
            // int.MinValue is the marker for keeping channel 2's level.
            DefaultIntensityWhenChangingFrequencyCh2 = int.MinValue;
            DefaultIntensityWhenChangingOutputTONE = IntensityLevels.NotSpecified;
            Ch2StartIntensity = IntensityLevels.NotSpecified;
            BoneMaskingOutput = BoneMasking.Off;
            DefaultTalkForwardLevel = 60;
            TalkForwardInputLevel = 0;
            SinglePulseLength = 250;
            MultiPulseLength = 250;
            // Four entries, each the enum's default value. A loaded file replaces the array with
            // whatever length it holds.
            DirectAccessButton = new TestTypesForSettings[4];
        }

        public IntensitySteps IntensitySteps { get; set; }

        public TestType StartScreen { get; set; }

        /// <summary>
        /// Channel 2's level in dB when the frequency changes; int.MinValue keeps the same level.
        /// </summary>
        public int DefaultIntensityWhenChangingFrequencyCh2 { get; set; }

        public IntensityLevels DefaultIntensityWhenChangingOutputTONE { get; set; }

        public IntensityLevels Ch2StartIntensity { get; set; }

        public BoneMasking BoneMaskingOutput { get; set; }

        public bool BoneMaskingInsertMasking { get; set; }

        public int DefaultTalkForwardLevel { get; set; }

        public int TalkForwardInputLevel { get; set; }

        public bool AllowTalkFwdInFF { get; set; }

        public bool Ch2OppositeCh1Output { get; set; }

        public bool OffsetBCSymbolsOnScreen { get; set; }

        public bool ShowMaximumIntensities { get; set; }

        public int SinglePulseLength { get; set; }

        public int MultiPulseLength { get; set; }

        public bool AllowMonitorOnLiveVoiceSpeech { get; set; }

        public bool ActivteExtendedRangeAutomatic { get; set; }

        public bool OnlyShowInputOutputOnMouseOver { get; set; }

        /// <summary>
        /// The tests on the device's four direct access buttons.
        /// </summary>
        public TestTypesForSettings[] DirectAccessButton { get; set; }

        public bool UseBSASymbols { get; set; }
    }
}

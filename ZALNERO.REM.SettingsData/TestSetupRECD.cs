using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The settings of a RECD (real-ear to coupler difference) test: the coupler, the probe and
    /// whether a stored or predicted curve stands in for a measured one.
    /// </summary>
    public class TestSetupRECD : TestSetup
    {
        public TestSetupRECD(REMTestType testType)
            : base(testType)
        {
            InputLevel = 65;
            AllowCombinedScreenMode = true;
            CouplerUsed = CouplerType.HD_Flat;
            RecordingMethod = RecordingMethod.None;
        }

        public int InputLevel { get; set; }

        public RecordingMethod RecordingMethod { get; set; }

        public CouplerType CouplerUsed { get; set; }

        public bool UseSPLProbe { get; set; }

        public bool UsePrerecordedCouplerCurve { get; set; }

        public bool UseRECDForBothEars { get; set; }

        public bool UseLatestRecd { get; set; }

        public bool UseDefaultPredictedCurveAndHideTest { get; set; }

        public bool ShowPredictedCurve { get; set; }
    }
}

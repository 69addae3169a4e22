using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The masking-level-difference test's setup: its four test frequencies.
    /// </summary>
    public class MLDSetup : TestSetup
    {
        public MLDSetup()
            : base(TestType.MLD)
        {
            // The defaults are 250, 500, 1000 and 2000; each frequency is a separate property, not
            // a list.
            TestFrequency1 = 250;
            TestFrequency2 = 500;
            TestFrequency3 = 1000;
            TestFrequency4 = 2000;
            MLDOutputChannel1 = OutputChannel.Left;
            // The second output is off by default.
            MLDOutputChannel2 = OutputChannel.None;
        }

        public MLDDifference MldDifference { get; set; }

        public OutputChannel MLDOutputChannel1 { get; set; }

        public OutputChannel MLDOutputChannel2 { get; set; }

        public int TestFrequency1 { get; set; }

        public int TestFrequency2 { get; set; }

        public int TestFrequency3 { get; set; }

        public int TestFrequency4 { get; set; }
    }
}

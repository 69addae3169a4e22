using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// A pause in a protocol: a comment and a picture shown before the next test.
    /// </summary>
    public class TestSetupPause : TestSetup
    {
        public TestSetupPause(REMTestType testType)
            : base(testType)
        {
            Comment = string.Empty;
            MediaPath = string.Empty;
        }

        public string Comment { get; set; }

        public string MediaPath { get; set; }
    }
}

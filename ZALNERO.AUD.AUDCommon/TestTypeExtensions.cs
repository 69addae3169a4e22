using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// Texts of the test types.
    /// </summary>
    public static class TestTypeExtensions
    {
        /// <summary>
        /// The test's caption: its name.
        /// </summary>
        public static string GetAsText(this TestType testType)
        {
            return testType.ToString();
        }
    }
}

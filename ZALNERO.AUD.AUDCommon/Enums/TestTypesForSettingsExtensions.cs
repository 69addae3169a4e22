using System.Drawing;

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Caption and icons of the tests a direct access button can open.
    /// </summary>
    public static class TestTypesForSettingsExtensions
    {
        /// <summary>
        /// The test's caption: its name.
        /// </summary>
        public static string GetText(this TestTypesForSettings testType)
        {
            return testType.ToString();
        }

        /// <summary>
        /// The menu icon; the part ships no test icons, so none.
        /// </summary>
        public static Image GetSmallImage(this TestTypesForSettings testType)
        {
            return null;
        }

        /// <summary>
        /// The button icon (pressed or not); the part ships no test icons, so none.
        /// </summary>
        public static Image GetImage(this TestTypesForSettings testType, bool selected)
        {
            return null;
        }
    }
}

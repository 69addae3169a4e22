// Stands in for the hidden message strings of the AUD settings data, which no file of the first
// commit holds (used by 006). The strings are not decoded: each returns a neutral placeholder made
// of the class and member name. The three used as file-dialog filters carry an all-files pattern
// so that the dialogs accept them.
namespace ZALNERO.AUD.AUDSettingsData
{
    public static class Messages
    {
        public static string S006
        {
            get { return "Messages_S006|*.*"; }
        }

        public static string S008
        {
            get { return "Messages_S008"; }
        }

        public static string S010
        {
            get { return "Messages_S010|*.*"; }
        }

        public static string S011
        {
            get { return "Messages_S011|*.*"; }
        }
    }
}

using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    using System.Collections.Generic;

    /// <summary>
    /// The default settings for the enum Confirmations.
    /// </summary>
    public class ConfirmationDictionary
    {
        #region Constructor
        /// <summary>
        /// Prevents a default instance of the <see cref="ConfirmationDictionary"/> class from being created.
        /// </summary>
        private ConfirmationDictionary()
        {
        }
        #endregion Constructor

        #region Get Methods
        /// <summary>
        /// Get ModuleConfirmation as a string.
        /// </summary>
        /// <param name="con"> The ModuleConfirmation that is being changed to a string. </param>
        /// <returns> a string that is the same as the ModuleConfirmation. This is used for producing xml. </returns>
        public static string GetConfirmationText(Confirmation con)
        {
            // Init runs lazily on the first call; the flag is set before the entries are added, so
            // a second Init would throw on the duplicate keys.
            if (!s_IsInitialized)
            {
                Init();
            }
            if (s_enumTextDictionary.ContainsKey(con))
            {
                return s_enumTextDictionary[con];
            }

            // An enum value with no entry yields an empty string rather than an exception.
            return "";
        }

        /// <summary>
        /// Get the ModuleConfirmation from a string.
        /// </summary>
        /// <param name="str"> The string value of the ModuleConfirmation. </param>
        /// <returns> An ModuleConfirmation that is the same as the string. </returns>
        public static Confirmation GetConfirmationEnum(string str)
        {
            if (!s_IsInitialized)
            {
                Init();
            }
            // The lookup compares against the localized resource text, so a string saved under
            // another UI language will not match.
            foreach (KeyValuePair<Confirmation, string> entry in s_enumTextDictionary)
            {
                if (entry.Value == str)
                {
                    return entry.Key;
                }
            }

            // No match falls back to default(Confirmation), which is whatever member has the value
            // zero, not a dedicated unknown value.
            return default(Confirmation);
        }
        #endregion Get Methods

        #region GetList Methods
        /// <summary>
        /// Returns a List with all the Confirmation as strings.
        /// </summary>
        /// <returns> a List with all the Confirmations. This is used for populating combo boxes and other UI elements. </returns>
        public static List<string> GetConfirmationTextList()
        {
            // The list order follows the dictionary's enumeration, which for entries only ever
            // added matches the insertion order in Init.
            var temp = new List<string>(3);
            if (!s_IsInitialized)
            {
                Init();
            }
            foreach (KeyValuePair<Confirmation, string> entry in s_enumTextDictionary)
            {
                temp.Add(entry.Value);
            }

            return temp;
        }
        #endregion GetList Methods



        #region Init
        /// <summary>
        /// Initialize the default values for the ModuleConfirniations as strings.
        /// </summary>
        private static void Init()
        {
            // The flag and the static dictionary are not guarded by a lock, so two threads doing
            // the first call together could both run Init.
            s_IsInitialized = true;
            // The values are resource strings, so they follow the UI culture in effect when Init
            // first runs and do not change afterwards.
            s_enumTextDictionary.Add(Confirmation.None, Properties.Resources.None);
            s_enumTextDictionary.Add(Confirmation.AtSameLevel, Properties.Resources.AtSameLevel);
            s_enumTextDictionary.Add(Confirmation.AtNextLevel, Properties.Resources.AtNextLevel);
        }
        #endregion Init

        #region Data Members
        /// <summary>
        /// The key is the ModuleConfirmation and the value is the string.
        /// </summary>
        private static Dictionary<Confirmation, string> s_enumTextDictionary = new Dictionary<Confirmation, string>(3);

        /// <summary>
        /// if is the default values have been initialized.
        /// </summary>
        private static bool s_IsInitialized = false;
        #endregion Data Members
    }
}

using ZALNERO.Imp.ImpCommon.Enums;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    using System.Collections.Generic;

    /// <summary>
    /// This is a dictionary used to store the enums and their associate string values.
    /// </summary>
    public class OutputDictionary
    {
        #region Constructor
        /// <summary>
        /// Prevents a default instance of the <see cref="OutputDictionary"/> class from being created.
        /// </summary>
        private OutputDictionary()
        {
        }
        #endregion Constructor

        #region Get Methods

        /// <summary>
        /// Get ModuleOutput as a string.
        /// </summary>
        /// <param name="ps"> the ModuleOutput that is being changed to a string. </param>
        /// <returns> a string that is the same as the ModuleOutput and is used for UI purposes. </returns>
        public static string GetOutputText(Output ps)
        {
            if (!s_IsInitialized)
            {
                Init();
            }
            // Output.Unknown is never added by Init, so it maps to an empty string here.
            if (s_enumTextDictionary.ContainsKey(ps))
            {
                return s_enumTextDictionary[ps];
            }

            return "";
        }

        /// <summary>
        /// Get ModuleOutput as a string, using the small format.
        /// </summary>
        /// <param name="ps"> the ModuleOutput that is being changed to a string. </param>
        /// <returns> a string that is the same as the ModuleOutput and is used for UI purposes. </returns>
        public static string GetOutputTextAsSmallFormat(Output ps)
        {
            // Every value other than Ipsi, including Unknown, gets the contra short text.
            if (ps == Output.Ipsilateral)
            {
                return Properties.Resources.IpsiSmallFormat;
            }
            else
            {
                return Properties.Resources.ContraSmallFormat;
            }
        }

        /// <summary>
        /// Get the ModuleOutput from a string.
        /// </summary>
        /// <param name="str"> the string value of the ModuleOutput. </param>
        /// <returns>  An ModuleOutput that is the same as the string. </returns>
        public static Output GetOutputEnum(string str)
        {
            if (!s_IsInitialized)
            {
                Init();
            }
            // The text is matched against the localized display names, not the XML strings.
            foreach (KeyValuePair<Output, string> entry in s_enumTextDictionary)
            {
                if (entry.Value == str)
                {
                    return entry.Key;
                }
            }
            // An unmatched or null string returns Output.Unknown.
            return Output.Unknown;
        }

        /// <summary>
        /// Returns a List with all the ModuleOutput as strings.
        /// </summary>
        /// <returns> a List of the ModuleOutput as strings. This is used for populating UI elements. </returns>
        public static List<string> GetOutputTextList()
        {
            // The list holds only Ipsi and Contra, so Unknown never appears in the UI.
            var temp = new List<string>(4);
            if (!s_IsInitialized)
            {
                Init();
            }
            foreach (KeyValuePair<Output, string> entry in s_enumTextDictionary)
            {
                temp.Add(entry.Value);
            }
            return temp;
        }
        #endregion Get Methods

        #region Xml Methods
        /// <summary>
        /// Get the Output as a string.
        /// </summary>
        /// <param name="enumValue"> The Output that is being changed to a string. </param>
        /// <returns> The string that is the same as the Output. This is used for producing XML. </returns>
        public static string GetXMLStringFromEnum(Output enumValue)
        {
            // These fixed strings are stored in saved settings and must stay the same across
            // languages and releases so older files still read back.
            switch (enumValue)
            {
                case Output.Ipsilateral:
                    return "Ipsi";
                case Output.Contra:
                    return "Contra";
                default:
                    // Unknown is written as this error marker, which GetEnumFromXMLString reads
                    // back as Unknown through its default branch.
                    return "Error_unknown_superscript_answer";
            }
        }

        /// <summary>
        /// Get the Output from the string.
        /// </summary>
        /// <param name="enumString"> The string value of the Output. </param>
        /// <returns> The Output that is the same as the string. </returns>
        public static Output GetEnumFromXMLString(string enumString)
        {
            // The match is exact and case sensitive; "ipsi" yields Unknown.
            switch (enumString)
            {
                case "Ipsi":
                    return Output.Ipsilateral;
                case "Contra":
                    return Output.Contra;
                default:
                    return Output.Unknown;
            }
        }
        #endregion Xml Methods

        #region Init
        /// <summary>
        /// Initialize the multilanguage values of the dictionary for ModuleOutput.
        /// </summary>
        private static void Init()
        {
            s_IsInitialized = true;
            s_enumTextDictionary.Add(Output.Ipsilateral, Properties.Resources.Ipsi);
            s_enumTextDictionary.Add(Output.Contra, Properties.Resources.Contra);
        }
        #endregion Init

        #region Data Members
        /// <summary>
        /// This dictionary has the key as the ModuleOutput enum and the value as the string.
        /// </summary>
        private static Dictionary<Output, string> s_enumTextDictionary = new Dictionary<Output, string>(3);
        
        /// <summary>
        /// if the default values have been initialized.
        /// </summary>
        private static bool s_IsInitialized = false;
        #endregion Data Members
    }
}

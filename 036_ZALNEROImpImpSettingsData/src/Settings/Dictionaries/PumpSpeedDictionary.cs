using ZALNERO.Imp.ImpCommon.Enums;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    using System.Collections.Generic;

    /// <summary>
    /// This is a dictionary used to store the enums and their associate string values.
    /// </summary>
    public class PumpSpeedDictionary
    {
        #region Constructor
        /// <summary>
        /// Prevents a default instance of the <see cref="PumpSpeedDictionary"/> class from being created.
        /// </summary>
        private PumpSpeedDictionary()
        {
        }
        #endregion Constructor

        #region Get Methods

        /// <summary>
        /// Get PumpSpeed as a string.
        /// </summary>
        /// <param name="ps"> the PumpSpeed that is being changed to a string. </param>
        /// <returns> a string that is the same as the PumpSpeed. This is used for UI purposes. </returns>
        public static string GetPumpSpeedText(PumpSpeed ps)
        {
            // Init runs once; calling it again would throw on the duplicate keys, so the flag
            // guards it.
            if (!s_IsInitialized)
            {
                Init();
            }
            if (s_enumTextDictionary.ContainsKey(ps))
            {
                return s_enumTextDictionary[ps];
            }

            // PumpSpeed.Unknown has no entry and so gives an empty string.
            return "";
        }

        /// <summary>
        /// Get the PumpSpeed from a string.
        /// </summary>
        /// <param name="str"> the string value of the PumpSpeed. </param>
        /// <returns>  An PumpSpeed that is the same as the string. </returns>
        public static PumpSpeed GetPumpSpeedEnum(string str)
        {
            if (!s_IsInitialized)
            {
                Init();
            }
            // Matching uses the localized display text, so text from another language returns
            // Unknown.
            foreach (KeyValuePair<PumpSpeed, string> entry in s_enumTextDictionary)
            {
                if (entry.Value == str)
                {
                    return entry.Key;
                }
            }
            return PumpSpeed.Unknown;
        }
        #endregion Get Methods

        #region GetList Methods
        
        /// <summary>
        /// Returns a List with all the PumpSpeed as strings.
        /// </summary>
        /// <returns> a List of the PumpSpeeds as strings. This is used for populating UI elements. </returns>
        public static List<string> GetPumpSpeedTextList()
        {
            // Returns all five speeds, Automatic through Very_slow, in the order Init adds them.
            var temp = new List<string>(4);
            if (!s_IsInitialized)
            {
                Init();
            }
            foreach (KeyValuePair<PumpSpeed, string> entry in s_enumTextDictionary)
            {
                temp.Add(entry.Value);
            }

            return temp;
        }

        /// <summary>
        /// Returns a List with all the PumpSpeed as strings for WBT.
        /// </summary>
        /// <returns> A List of the PumpSpeeds as strings for the WBT stimuli. This is used for populating UI elements. </returns>
        public static List<string> GetPumpSpeedTextListWBT()
        {
            // The WBT list leaves out Automatic and Fast, keeping Medium, Slow and Very_slow.
            var temp = new List<string>(3);
            if (!s_IsInitialized)
            {
                Init();
            }
            foreach (KeyValuePair<PumpSpeed, string> entry in s_enumTextDictionary)
            {
                if (entry.Key != PumpSpeed.Automatic && entry.Key != PumpSpeed.Fast)
                {
                    temp.Add(entry.Value);
                }
            }

            return temp;
        }
        #endregion GetList Methods

        #region Xml Methods
        /// <summary>
        /// Get the PumpSpeed as a string.
        /// </summary>
        /// <param name="enumValue"> The PumpSpeed that is being changed to a string. </param>
        /// <returns> The string that is the same as the PumpSpeed. This is used for producing XML. </returns>
        public static string GetXMLStringFromEnum(PumpSpeed enumValue)
        {
            // These strings match the member names and are the persisted form, so renaming a
            // member must not change them.
            switch (enumValue)
            {
                case PumpSpeed.Unknown:
                    return "Unknown";
                case PumpSpeed.Automatic:
                    return "Automatic";
                case PumpSpeed.Fast:
                    return "Fast";
                case PumpSpeed.Medium:
                    return "Medium";
                case PumpSpeed.Slow:
                    return "Slow";
                case PumpSpeed.Very_slow:
                    return "Very_slow";
                default:
                    return "Error_unknown_superscript_PumpSpeed";
            }
        }

        /// <summary>
        /// Get the PumpSpeed from the string.
        /// </summary>
        /// <param name="enumString"> The string value of the PumpSpeed. </param>
        /// <returns> The PumpSpeed that is the same as the string. </returns>
        public static PumpSpeed GetEnumFromXMLString(string enumString)
        {
            // Unmatched or null input falls through the switch to Unknown below.
            switch (enumString)
            {
                case "Unknown":
                    return PumpSpeed.Unknown;
                case "Automatic":
                    return PumpSpeed.Automatic;
                case "Fast":
                    return PumpSpeed.Fast;
                case "Medium":
                    return PumpSpeed.Medium;
                case "Slow":
                    return PumpSpeed.Slow;
                case "Very_slow":
                    return PumpSpeed.Very_slow;
            }

            return PumpSpeed.Unknown;
        }


        #endregion Xml Methods

        #region Init
        /// <summary>
        /// Initialize the multilanguage values of the dictionary for PumpSpeed.
        /// </summary>
        private static void Init()
        {
            // The flag and the shared dictionary have no lock, so concurrent first calls could
            // both run Init and hit duplicate keys.
            s_IsInitialized = true;
            s_enumTextDictionary.Add(PumpSpeed.Automatic, Properties.Resources.Automatic);
            s_enumTextDictionary.Add(PumpSpeed.Fast, Properties.Resources.Fast);
            s_enumTextDictionary.Add(PumpSpeed.Medium, Properties.Resources.Medium);
            s_enumTextDictionary.Add(PumpSpeed.Slow, Properties.Resources.Slow);
            s_enumTextDictionary.Add(PumpSpeed.Very_slow, Properties.Resources.Very_slow);
        }
        #endregion Init

        #region Data Members
        /// <summary>
        /// This dictionary has the key as the PumpSpeed enum and the value as the string.
        /// </summary>
        private static Dictionary<PumpSpeed, string> s_enumTextDictionary = new Dictionary<PumpSpeed, string>(5);
        
        /// <summary>
        /// if the default values have been initialized.
        /// </summary>
        private static bool s_IsInitialized = false;
        #endregion Data Members
    }
}

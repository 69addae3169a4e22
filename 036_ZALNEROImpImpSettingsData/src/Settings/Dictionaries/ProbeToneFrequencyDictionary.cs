using ZALNERO.Imp.ImpCommon.Enums;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    using System.Collections.Generic;
    using System;


    /// <summary>
    /// Dictionary used to convert from the enum to the
    /// ModuleProbeToneFrequency to the display text and vica versa.
    /// </summary>
    public class ProbeToneFrequencyDictionary
    {
        #region Constructor
        /// <summary>
        /// Prevents a default instance of the <see cref="ProbeToneFrequencyDictionary"/> class from being created.
        /// </summary>
        private ProbeToneFrequencyDictionary()
        {
        }
        #endregion Constructor

        #region Get Methods
        /// <summary>
        /// This method returns the frequency prombe tone
        /// as an int from text.
        /// </summary>
        /// <param name="txt">text to analyze</param>
        /// <returns>frequency</returns>
        public static int GetFrequencyFromText(string txt)
        {
            // Takes every character before the first slash and parses it, for example "678/..."
            // gives 678 and "1000" with no slash gives 1000.
            string prefix = "";
            for (int i = 0; i < txt.Length; i++)
            {
                if(txt.Substring(i, 1) == "/")
                {
                    break;
                }
                prefix += txt[i];
            }
            // Convert.ToInt32 throws FormatException for text that is not a whole number, such as
            // "678 Hz" or an empty prefix; a null txt throws at txt.Length before this.
            return Convert.ToInt32(prefix);
        }

        /// <summary>
        /// Initialize the multilanguage values of the dictionary for ModuleProbeToneFrequency.
        /// </summary>
        /// <param name="hasHoghFrequencyLicense">if it has the license for high frequency</param>
        private static void Init(bool hasHoghFrequencyLicense)
        {
            // Unlike the other dictionaries this one is rebuilt on every call, because its
            // contents depend on the license flag passed in.
            s_enumTextDictionary.Clear();
            // The 226 Hz tone is always offered; SelectSpecificTone is the key that stands for it.
            s_enumTextDictionary.Add(ProbeToneFrequency.SelectSpecificTone, Properties.Resources._226_Hz);

            // Without the license the high tones are absent, so their text is empty and their
            // display names map back to Unknown.
            if (hasHoghFrequencyLicense)
            {
                s_enumTextDictionary.Add(ProbeToneFrequency._678HzOptional, Properties.Resources._678_Hz);
                s_enumTextDictionary.Add(ProbeToneFrequency._800HzOptional, Properties.Resources._800_Hz);
                s_enumTextDictionary.Add(ProbeToneFrequency._1000HzOptional, Properties.Resources._1000_Hz);
            }
        }

        /// <summary>
        /// Get ModuleProbeToneFrequency as a string.
        /// </summary>
        /// <param name="ps">ModuleProbeToneFrequency that is being changed to a string.</param>
        /// <param name="hasHoghFrequencyLicense">if it has the license for high frequency</param>
        /// <returns> a string that is the same as the ModuleProbeToneFrequency. This is used for UI purposes.</returns>
        public static string GetProbeToneFrequencyText(ProbeToneFrequency ps, bool hasHoghFrequencyLicense)
        {
            // Rebuilding the shared static dictionary on every call is not thread safe; concurrent
            // calls with different license flags can interleave Clear and Add.
            Init(hasHoghFrequencyLicense);

            if (s_enumTextDictionary.ContainsKey(ps))
            {
                return s_enumTextDictionary[ps];
            }

            return "";
        }

        /// <summary>
        /// Get the ModuleProbeToneFrequency from a string.
        /// </summary>
        /// <param name="str">the string value of the ModuleProbeToneFrequency. </param>
        /// <param name="hasHoghFrequencyLicense">if it has the license for high frequency</param>
        /// <returns> An ModuleProbeToneFrequency that is the same as the string.</returns>
        public static ProbeToneFrequency GetProbeToneFrequencyEnum(string str, bool hasHoghFrequencyLicense)
        {
            Init(hasHoghFrequencyLicense);

            // The string is compared with the localized text, for example the 678 Hz resource text
            // maps to _678HzOptional only when the license flag is true.
            foreach (KeyValuePair<ProbeToneFrequency, string> entry in s_enumTextDictionary)
            {
                if (entry.Value == str)
                {
                    return entry.Key;
                }
            }
            return ProbeToneFrequency.Unknown;
        }

        /// <summary>
        /// Returns a List with all the ModuleProbeToneFrequency as strings.
        /// </summary>
        /// <param name="hasHoghFrequencyLicense">if it has the license for high frequency</param>
        /// <returns>A List of the ModuleProbeToneFrequency as strings. This is used for populating UI elements.</returns>
        public static List<string> GetProbeToneFrequencyTextList(bool hasHoghFrequencyLicense)
        {
            // Gives one entry without the license and four with it, in the order they were added.
            var temp = new List<string>(4);
            Init(hasHoghFrequencyLicense);

            foreach (KeyValuePair<ProbeToneFrequency, string> entry in s_enumTextDictionary)
            {
                temp.Add(entry.Value);
            }

            return temp;
        }

        #endregion Get Methods

        #region Xml Methods

        /// <summary>
        /// Get the ModuleProbeToneFrequency as a string.
        /// </summary>
        /// <param name="enumValue">The ModuleProbeToneFrequency that is being changed to a string.</param>
        /// /// <returns>The string that is the same as the ModuleProbeToneFrequency. This is used for producing XML.</returns>
        public static string GetXMLStringFromEnum(ProbeToneFrequency enumValue)
        {
            // These names match the enum member names and are the persisted form, independent of
            // language and license.
            switch (enumValue)
            {
                case ProbeToneFrequency.Unknown:
                    return "Unknown";
                case ProbeToneFrequency.SelectSpecificTone:
                    return "SelectSpecificTone";
                case ProbeToneFrequency._678HzOptional:
                    return "_678HzOptional";
                case ProbeToneFrequency._800HzOptional:
                    return "_800HzOptional";
                case ProbeToneFrequency._1000HzOptional:
                    return "_1000HzOptional";
                default:
                    // Reaches here only for values outside the listed members.
                    return "Error_unknown_superscript_ProbeToneFrequency";
            }
        }

        /// <summary>
        /// Get the ModuleProbeToneFrequency form the string.
        /// </summary>
        /// <param name="enumString">The string value of the ModuleProbeToneFrequency.</param>
        /// <returns>The ModuleProbeToneFrequency that is the same as the string.</returns>
        public static ProbeToneFrequency GetEnumFromXMLString(string enumString)
        {
            // Reading back does not check the license, so a saved high tone is restored even
            // without it.
            switch (enumString)
            {
                case "Unknown":
                    return ProbeToneFrequency.Unknown;
                case "SelectSpecificTone":
                    return ProbeToneFrequency.SelectSpecificTone;
                case "_678HzOptional":
                    return ProbeToneFrequency._678HzOptional;
                case "_800HzOptional":
                    return ProbeToneFrequency._800HzOptional;
                case "_1000HzOptional":
                    return ProbeToneFrequency._1000HzOptional;
                default:
                    return ProbeToneFrequency.Unknown;
            }
        }

        /// <summary>
        /// Convert from ModuleProbeToneFrequency to int values.
        /// </summary>
        /// <param name="probeToneFrequency"> Probe tone frequency to change to int.</param>
        /// <returns>The integer value of the frequency.</returns>
        public static int ConvertProbeToneFrequencyToInt(ProbeToneFrequency probeToneFrequency)
        {
            // SelectSpecificTone maps to 226 Hz; Unknown and any unlisted value map to 0, which
            // callers must not treat as a real frequency.
            switch (probeToneFrequency)
            {
                case ProbeToneFrequency.Unknown:
                    return 0;
                case ProbeToneFrequency.SelectSpecificTone:
                    return 226;
                case ProbeToneFrequency._678HzOptional:
                    return 678;
                case ProbeToneFrequency._800HzOptional:
                    return 800;
                case ProbeToneFrequency._1000HzOptional:
                    return 1000;
                default:
                    return 0;
            }
        }
        #endregion Xml Methods

        #region Data Members

        /// <summary>
        /// It has the key as the ModuleProbeToneFrequency and the value as the Text.
        /// </summary>
        private static Dictionary<ProbeToneFrequency, string> s_enumTextDictionary = new Dictionary<ProbeToneFrequency, string>(5);

        #endregion Data Members
    }
}

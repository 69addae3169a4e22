using System.Collections.Generic;

using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpSettingsData.Properties;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    /// <summary>
    /// A WBT unit dictionary.
    /// </summary>
    public class WBTUnitsDictionary
    {
        /// <summary>
        /// Gets the wbt units text.
        /// </summary>
        /// <param name="unit">The wbt units.</param>
        /// <returns>The wbt units text.</returns>
        public static string GetWBTUnitsText(WBTUnits unit)
        {
            if (!settingsDictionaryInitialized)
            {
                InitDictionary();
            }

            // An unknown unit yields an empty string rather than an exception.
            return wbtUnitsDictionary.ContainsKey(unit) ? wbtUnitsDictionary[unit] : "";
        }

        /// <summary>
        /// Gets the wbt units enum.
        /// </summary>
        /// <param name="str">The wbt units text.</param>
        /// <returns>The corresponding wbt units enum.</returns>
        public static WBTUnits GetWBTUnitsEnum(string str)
        {
            if (!settingsDictionaryInitialized)
            {
                InitDictionary();
            }

            // Exact match on the localized text for the current resource culture.
            foreach (KeyValuePair<WBTUnits, string> kvp in wbtUnitsDictionary)
                if (kvp.Value == str)
                    return kvp.Key;
            // Unmatched or null text returns the enum's zero value, whichever member that is, and
            // not an explicit invalid marker.
            return default(WBTUnits);
        }

        /// <summary>
        /// Gets the wbt units list.
        /// </summary>
        /// <returns>The wbt units list.</returns>
        public static List<string> GetWBTUnitsTextList()
        {
            // Holds the three units in their insertion order, so an index into this list
            // corresponds to the order of the Add calls below.
            List<string> lst = new List<string>(3);
            if (!settingsDictionaryInitialized)
            {
                InitDictionary();
            }

            foreach (KeyValuePair<WBTUnits, string> kvp in wbtUnitsDictionary)
                lst.Add(kvp.Value);
            return lst;
        }

        /// <summary>
        /// Static constructor.
        /// </summary>
        static WBTUnitsDictionary()
        {
            // Resource texts are loaded lazily in InitDictionary, not here.
            wbtUnitsDictionary = new Dictionary<WBTUnits, string>(3);
        }

        //Fills the dictionary
        private static void InitDictionary()
        {
            // The flag is raised before filling and there is no lock, so a second concurrent first
            // call could repeat the Add calls and throw on a duplicate key.
            settingsDictionaryInitialized = true;
            wbtUnitsDictionary.Add(WBTUnits.Ml_ml, Resources.ml_ml);
            wbtUnitsDictionary.Add(WBTUnits.Mmho_ml, Resources.mmho_ml);
            wbtUnitsDictionary.Add(WBTUnits.Absorbance, Resources.Absorbance);
        }

        //Dictionaries are inaccessible from outside
        private static Dictionary<WBTUnits, string> wbtUnitsDictionary;

        //Cached value if the dictionary has been initialized
        private static bool settingsDictionaryInitialized;

        //Currently, this class only contains static values.
        //For convenience, we make sure that it cannot be constructed by accident.
        //If an instance of an entire class should be created, use "public" instead.
        private WBTUnitsDictionary() { }
    }
}

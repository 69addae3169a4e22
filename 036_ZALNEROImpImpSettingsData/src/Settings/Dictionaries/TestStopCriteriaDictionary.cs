using System.Collections.Generic;

using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData.Properties;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    /// <summary>
    /// A test stopping criteria dictionary.
    /// </summary>
    public class TestStopCriteriaDictionary
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static TestStopCriteriaDictionary()
        {
            // Only the empty table is built here; the resource texts are read later on first use.
            testStopCriteriaDictionary = new Dictionary<TestStopCriteria, string>(4);
        }

        /// <summary>
        /// Gets the test stopping criteria enum as string.
        /// </summary>
        /// <param name="ps">The test stopping criteria enum.</param>
        /// <returns>The resource string associated to the enum.</returns>
        public static string GetTestStopCriteriaText(TestStopCriteria ps)
        {
            if (!settingsDictionaryInitialized)
            {
                InitDictionary();
            }
            // Any criterion missing from the table, Invalid included, yields an empty string
            // rather than an exception.
            return testStopCriteriaDictionary.ContainsKey(ps) ? testStopCriteriaDictionary[ps] : "";
        }

        /// <summary>
        /// Gets the test stopping criteria enum from string.
        /// </summary>
        /// <param name="str">The test stopping criteria enum resource string.</param>
        /// <returns>The enum associated to the resource string.</returns>
        public static TestStopCriteria GetTestStopCriteriaEnum(string str)
        {
            if (!settingsDictionaryInitialized)
            {
                InitDictionary();
            }

            // Linear search on the localized text, so the string must match the current resource
            // culture exactly; with four entries the cost is negligible.
            foreach (KeyValuePair<TestStopCriteria, string> kvp in testStopCriteriaDictionary)
                if (kvp.Value == str)
                    return kvp.Key;
            // Unknown or null text maps to Invalid, so callers must check for it rather than
            // expect an exception.
            return TestStopCriteria.Invalid;
        }

        private static void InitDictionary()
        {
            // The flag is set before the entries are added and is not locked, so two threads
            // entering together can both fill the table and the second Add throws on a duplicate
            // key.
            settingsDictionaryInitialized = true;
            testStopCriteriaDictionary.Add(TestStopCriteria.Sensitive, Resources.Sensitive);
            testStopCriteriaDictionary.Add(TestStopCriteria.Normal, Resources.Normal);
            testStopCriteriaDictionary.Add(TestStopCriteria.Robust, Resources.Robust);
            testStopCriteriaDictionary.Add(TestStopCriteria.Very_Sensitive, Resources.Very_Sensitive);
        }

        //Dictionaries are inaccessible from outside
        private static Dictionary<TestStopCriteria, string> testStopCriteriaDictionary;

        //Cached value if the dictionary has been initialized
        private static bool settingsDictionaryInitialized;

        //Currently, this class only contains static values.
        //For convenience, we make sure that it cannot be constructed by accident.
        //If an instance of an entire class should be created, use "public" instead.
        private TestStopCriteriaDictionary() { }
    }
}

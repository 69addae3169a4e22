/*
 * Maps each LowCut value to a resource string through one static dictionary. The dictionary is
 * filled lazily by whichever public lookup runs first, and then serves enum-to-text, text-to-enum
 * and full-list requests. The private constructor leaves the class usable only through its static
 * members.
 */
using System.Collections.Generic;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpSettingsData.Properties;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    public class LowCutDictionary
    {
        #region fields

        private static Dictionary<LowCut, string> positionList = new Dictionary<LowCut, string>(2);
        /// <summary>
        /// Lets the public methods call FillList only once, because a second Add of an existing key
        /// would throw.
        /// </summary>
        private static bool fillListOnce = false;

        #endregion fields

        private LowCutDictionary()
        {
        }

        #region Methods

        private static void FillList()
        {
            fillListOnce = true;
            
            positionList.Add(LowCut.Off, Resources.OFF);
            positionList.Add(LowCut.Hz10, Resources._10_Hz);

        }

        public static string GetLowPassText(LowCut lc)
        {
            if (!fillListOnce)
            {
                FillList();
            }

            // An enum value with no entry gives an empty string instead of an exception.
            return positionList.ContainsKey(lc) ? positionList[lc] : "";

        }

        public static LowCut GetLowPassEnum(string str)
        {

            if (!fillListOnce)
            {
                FillList();
            }

            // Linear search by exact text; a string that matches no entry falls through to
            // default(LowCut).
            foreach (var pair in positionList)
            {
                if (pair.Value == str)
                {
                    return pair.Key;
                }
            }

            return default(LowCut);
        }

        public static List<string> GetLowPassTextList()
        {
            var result = new List<string>(2);

            if (!fillListOnce)
            {
                FillList();
            }


            foreach (var pair in positionList)
            {
                result.Add(pair.Value);
            }

            return result;
        }

        #endregion Methods
    }
}

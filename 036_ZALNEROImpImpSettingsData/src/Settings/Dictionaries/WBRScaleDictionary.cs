using System.Collections.Generic;

using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpSettingsData.Properties;

namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    /// <summary>
    /// A WBR scale dictionary.
    /// </summary>
    public class WBRScaleDictionary
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static WBRScaleDictionary()
        {
            // Only the empty table is created here; the resource texts are read on first lookup.
            WBRScaleDictionary.wbrSettingsDictionary = new Dictionary<WBRScale, string>(11);
            WBRScaleDictionary.settingsDictionaryInitialised = false;
        }

        /// <summary>
        /// Gets the WBR scale enum as integer value.
        /// </summary>
        /// <param name="scale">The WBR scale enum to convert.</param>
        /// <returns>The WBR scale enum as an integer.</returns>
        public static int GetWBRScaleAsInt(WBRScale scale)
        {
            // Every autoscale mode and any unlisted value map to 200, the largest fixed scale, so
            // callers cannot tell autoscale from the 200 scale by this number.
            switch (scale)
            {
                case WBRScale.Autoscale:
                    return 200;

                case WBRScale._50_mPa:
                    return 50;

                case WBRScale._100_mPa:
                    return 100;

                case WBRScale._150_mPa:
                    return 150;

                case WBRScale._200_mPa:
                    return 200;

                case WBRScale.Autoscale_All:
                    return 200;

                case WBRScale.AutoscaleSingle:
                    return 200;

                default:
                    return 200;
            }
        }

        /// <summary>
        /// Gets the WBR scale enum as integer value, as string only.
        /// </summary>
        /// <param name="scale">The WBR scale enum to convert.</param>
        /// <returns>The WBR scale enum as a string.</returns>
        public static string GetWBRScaleAsStringOnly(WBRScale scale)
        {
            // These strings are fixed and not localized, unlike GetWBRScaleText, so they suit
            // storage or identifiers rather than display.
            switch (scale)
            {
                case WBRScale.Autoscale:
                    return "Autoscale";

                case WBRScale._50_mPa:
                    return "50";

                case WBRScale._100_mPa:
                    return "100";

                case WBRScale._150_mPa:
                    return "150";

                case WBRScale._200_mPa:
                    return "200";

                case WBRScale.Autoscale_All:
                    return "Autoscale_All";

                case WBRScale.AutoscaleSingle:
                    return "AutoscaleSingle";

                default:
                    return "Invalid";
            }
        }

        /// <summary>
        /// Gets the wbr scale text.
        /// </summary>
        /// <param name="wbrScale">The wbr scale.</param>
        /// <returns>The wbr scale text.</returns>
        public static string GetWBRScaleText(WBRScale wbrScale)
        {
            if (!settingsDictionaryInitialised)
            {
                InitDictionary();
            }

            // Autoscale is never added to the table, so it yields an empty string here.
            return wbrSettingsDictionary.ContainsKey(wbrScale) ? wbrSettingsDictionary[wbrScale] : "";
        }

        /// <summary>
        /// Gets the wbr scale enum.
        /// </summary>
        /// <param name="str">The str.</param>
        /// <returns></returns>
        public static WBRScale GetWBRScaleEnum(string str)
        {
            if (!settingsDictionaryInitialised)
            {
                InitDictionary();
            }

            // Matches localized text exactly; the first matching entry wins if two resources share
            // a text.
            foreach (KeyValuePair<WBRScale, string> kvp in wbrSettingsDictionary)
                if (kvp.Value == str)
                    return kvp.Key;
            // Unmatched text falls back to Autoscale, which is also the one value that has no text
            // of its own, so a round trip through text is not guaranteed.
            return WBRScale.Autoscale;
        }

        /// <summary>
        /// Gets the wbr scale text list.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetWBRScaleTextList()
        {
            // The list has six entries in the insertion order of InitDictionary, which the
            // enumeration order of a Dictionary that is only added to follows in practice; list
            // positions therefore line up with that order.
            List<string> lst = new List<string>(7);
            if (!settingsDictionaryInitialised)
            {
                InitDictionary();
            }

            foreach (KeyValuePair<WBRScale, string> kvp in wbrSettingsDictionary)
                lst.Add(kvp.Value);
            return lst;
        }

        private static void InitDictionary()
        {
            // The flag is set before the entries are filled and there is no lock, so concurrent
            // first calls can both run the Add calls and throw on a duplicate key.
            WBRScaleDictionary.settingsDictionaryInitialised = true;
            wbrSettingsDictionary.Add(WBRScale._50_mPa, Resources._50_mPa);
            wbrSettingsDictionary.Add(WBRScale._100_mPa, Resources._100_mPa);
            wbrSettingsDictionary.Add(WBRScale._150_mPa, Resources._150_mPa);
            wbrSettingsDictionary.Add(WBRScale._200_mPa, Resources._200_mPa);
            wbrSettingsDictionary.Add(WBRScale.Autoscale_All, Resources.Autoscale_All);
            wbrSettingsDictionary.Add(WBRScale.AutoscaleSingle, Resources.AutoscaleSingle);
        }

        //Dictionaries are inaccessible from outside
        private static Dictionary<WBRScale, string> wbrSettingsDictionary;

        //Cached value if the dictionary has been initialised
        private static bool settingsDictionaryInitialised;
    }
}

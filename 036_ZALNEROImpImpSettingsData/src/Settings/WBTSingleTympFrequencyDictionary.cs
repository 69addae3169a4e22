using System;
using System.Collections.Generic;
using ZALNERO.Imp.ImpCommon;


namespace ZALNERO.Imp.ImpSettingsData.Settings
{
	namespace Dictionaries
	{
		/// <summary>
		/// Methods for retreiving a string from an WBTSingleTympFrequency value or vica versa.
		/// </summary>
		public class WBTSingleTympFrequencyDictionary
		{
			#region Declares

			/// <summary>
			/// Filled once, on first use, by Initiate; six probe-tone choices, without
			/// NotApplicable.
			/// </summary>
			private static Dictionary<WBTSingleTympFrequency, string> probetoneDictionary = new Dictionary<WBTSingleTympFrequency, string>(5);
			private static bool isInitiated = false;

            
            #region Methods

            /// <summary>
            /// Removes the Hz part from the string to get a frequency value  
            /// </summary>
            /// <param name="txt"></param>
            public static int GetFrequencyFromText(string txt)
            {
                // Reads the digits before the first space, for example "226 Hz" gives 226.
                string frequency = "";
                
                // A text with no space is taken whole, so "1000" gives 1000.
                for (int i = 0; i< txt.Length; i++)
                {
                    if (txt.Substring(i, 1) == " ")
                        break;

                    frequency += txt[i];
                }

                // Throws FormatException when the leading part is not a number, as with
                // ResonanceFrequency or AbsorbanceAverage texts; an empty leading part, as with a
                // text starting with a space, gives 0.
                return Convert.ToInt32(frequency);
            }

			#endregion

			#region Initialisation

			private static void Initiate()
			{
				// Set before the adds, as a second run would throw on the duplicate keys.
				isInitiated = true;

				probetoneDictionary.Add(WBTSingleTympFrequency._226, Properties.Resources._226_Hz);
				probetoneDictionary.Add(WBTSingleTympFrequency._678, Properties.Resources._678_Hz);
				probetoneDictionary.Add(WBTSingleTympFrequency._800, Properties.Resources._800_Hz);
				probetoneDictionary.Add(WBTSingleTympFrequency._1000, Properties.Resources._1000_Hz);
				probetoneDictionary.Add(WBTSingleTympFrequency.ResonanceFrequency, Properties.Resources.ResonanceFrequency);
				probetoneDictionary.Add(WBTSingleTympFrequency.AbsorbanceAverage, Properties.Resources.AbsorbanceAverage);
			}

			#endregion

			#region Get Specific Values

			/// <summary>
			/// Get a string from an WBTSingleTympFrequency value
			/// </summary>
			/// <param name="ps"></param>
			/// <returns></returns>
			public static string GetWBTSingleTympFrequencyText(WBTSingleTympFrequency ps)
			{
				if (!isInitiated) Initiate();

				if (probetoneDictionary.ContainsKey(ps))
					return probetoneDictionary[ps];

				// A value with no entry, such as NotApplicable, gives an empty string.
				return "";
			}

			/// <summary>
			/// Get an WBTSingleTympFrequency value from a string
			/// </summary>
			/// <param name="str"></param>
			/// <returns></returns>
			public static WBTSingleTympFrequency GetWBTSingleTympFrequencyEnum(string str)
			{
				if (!isInitiated) Initiate();

				// Exact match against the localized resource text; no match gives NotApplicable.
				foreach (KeyValuePair<WBTSingleTympFrequency, string> item in probetoneDictionary)
					if (item.Value == str)
						return item.Key;

				return WBTSingleTympFrequency.NotApplicable;
			}

			/// <summary>
			/// Get a list of string from the Description.
			/// </summary>
			/// <returns></returns>
			public static List<string> GetWBTSingleTympFrequencyTextList()
			{
				List<string> strList = new List<string>(4);

				if (!isInitiated) Initiate();

				// Texts come back in the order they were added in Initiate, starting at 226 Hz.
				foreach (KeyValuePair<WBTSingleTympFrequency, string> item in probetoneDictionary)
					strList.Add(item.Value);

				return strList;
			}

            /// <summary>
            /// Convert WBTSingleTympFrequency value to int.
            /// </summary>
            /// <param name="probeToneFrequency"></param>
            /// <returns></returns>
            public static int ConvertWBTSingleTympFrequencyToInt(WBTSingleTympFrequency probeToneFrequency)
            {
                // Only the fixed probe tones have a frequency; ResonanceFrequency,
                // AbsorbanceAverage and any other value fall through to 0.
                switch (probeToneFrequency)
                {
                    case WBTSingleTympFrequency.NotApplicable:
                        return 0;
                    case WBTSingleTympFrequency._226:
                        return 226;
                    case WBTSingleTympFrequency._678:
                        return 678;
                    case WBTSingleTympFrequency._800:
                        return 800;
                    case WBTSingleTympFrequency._1000:
                        return 1000;
                }

                return 0;
            }

            #endregion

			/// <summary>
			/// Constructor
			/// </summary>
			private WBTSingleTympFrequencyDictionary()
			{

			}
			#endregion
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
	namespace Dictionaries
	{
		/// <summary>
		/// Methods for retreiving a string from an AgeCategory value or vica versa.
		/// </summary>
		public class WBTAgeGroupDictionary
		{
			#region Declares

			/// <summary>
			/// Filled once, on first use, by Initiate; holds the seven patient age groups, and
			/// NotApplicable is never added.
			/// </summary>
			private static Dictionary<AgeCategory, string> agegroupDictionary = new Dictionary<AgeCategory,string>(7);
			private static bool isInitiated = false;

			/// <summary>
			//// Constructor
			/// </summary>
			private WBTAgeGroupDictionary()
			{

			}

			private static void Initiate()
			{
				// The flag is set before the entries are added, so a second call of Initiate would
				// throw on the duplicate keys; callers check the flag first.
				isInitiated = true;

				agegroupDictionary.Add(AgeCategory.Newborns, Properties.Resources.StringNewborns);
				agegroupDictionary.Add(AgeCategory.OneMonthTo3Months, Properties.Resources.String1MonthTo3Months);
				agegroupDictionary.Add(AgeCategory.ThreeMonthsTo6Months, Properties.Resources.String3MonthsTo6Months);
                agegroupDictionary.Add(AgeCategory.SixMonthsTo3Years, Properties.Resources.String6MonthsTo3Years);
				agegroupDictionary.Add(AgeCategory.ThreeYearsTo11Years, Properties.Resources.String3YearsTo11Years);
				agegroupDictionary.Add(AgeCategory.t11YearsTo16Years, Properties.Resources.String11yearsTo16Years);
				agegroupDictionary.Add(AgeCategory.Adults, Properties.Resources.StringAdults);

			}

			/// <summary>
			/// Get a string from an AgeCategory value.
			/// </summary>
			/// <param name="ps"></param>
			/// <returns></returns>
			public static string GetAgeCategoryText( AgeCategory ps)
			{
				// Every public reader must call Initiate first, since the dictionary starts empty.
				if (!isInitiated) Initiate();

				if (agegroupDictionary.ContainsKey(ps))
					return agegroupDictionary[ps];

				// An AgeCategory with no entry, such as NotApplicable, gives an empty string
				// instead of throwing.
				return "";
			}
			/// <summary>
			/// Get an AgeCategory value from a string.
			/// </summary>
			/// <param name="str"></param>
			/// <returns></returns>
			public static AgeCategory GetAgeCategoryEnum(string str)
			{
				// Matching is an exact, case-sensitive comparison with the localized text, so a
				// text saved under another UI language maps to NotApplicable.
				if (!isInitiated) Initiate();

				foreach (KeyValuePair<AgeCategory, string> item in agegroupDictionary)
					if (item.Value == str)
						return item.Key;

				return AgeCategory.NotApplicable;
			}

			/// <summary>
			/// Get a list of string from the Description.
			/// </summary>
			/// <returns></returns>
			public static List<string> GetAgeCategoryTextList()
			{
				// The starting capacity of 4 is only a hint; the list grows to hold all seven
				// texts.
				List<string> strList = new List<string>(4);

				if (!isInitiated) Initiate();

				// Texts are listed in the order the entries were added in Initiate, from Newborns
				// to Adults.
				foreach (KeyValuePair<AgeCategory, string> item in agegroupDictionary)
					strList.Add(item.Value);

				return strList;
			}

			/// <summary>
			/// Get a list of strings from the Description, for patients (for WBT) - no notAppliable
			/// </summary>
			/// <returns></returns>
			public static List<string> GetPAgeCategoryTextListWBT()
			{
				List<string> strList = new List<string>(7);

				if (!isInitiated) Initiate();

                // NotApplicable is never in the dictionary, so this filter leaves the list the
                // same as GetAgeCategoryTextList.
                foreach (KeyValuePair<AgeCategory, string> item in agegroupDictionary)
                    if (item.Key != AgeCategory.NotApplicable)
                        strList.Add(item.Value);
                        
				return strList;
			}

			/// <summary>
			/// Returns the value of the AgeCategory parameter as a string.
			/// </summary>
			/// <param name="enumValue"></param>
			/// <returns></returns>
			public static String GetXMLStringFromEnum(AgeCategory enumValue)
			{
				// These codes are what is stored in XML; changing one breaks reading of settings
				// saved earlier. For example, Adults is stored as "7".
				switch (enumValue)
				{
					case AgeCategory.NotApplicable:
						return "0";
					case AgeCategory.Newborns:
						return "1";
					case AgeCategory.OneMonthTo3Months:
						return "2";
					case AgeCategory.ThreeMonthsTo6Months:
						return "3";
                    case AgeCategory.SixMonthsTo3Years:
						return "4";
					case AgeCategory.ThreeYearsTo11Years:
						return "5";
					case AgeCategory.t11YearsTo16Years:
						return "6";
					case AgeCategory.Adults:
						return "7";

					// Any value not listed falls back to the Adults code.
					default:		//should never be reached!
						return "7";
				}
			}


			/// <summary>
			/// Returns the AgeCategory value of the string parmeter.
			/// </summary>
			/// <param name="enumString"></param>
			/// <returns></returns>
			public static AgeCategory GetEnumFromXMLString(String enumString)
			{
				// Must stay the exact reverse of GetXMLStringFromEnum; unknown, empty or padded
				// text such as " 3" gives NotApplicable, while null also goes to the default.
				switch (enumString)
				{
					case "0":
						return AgeCategory.NotApplicable;
					case "1":
						return AgeCategory.Newborns;
					case "2":
						return AgeCategory.OneMonthTo3Months;
					case "3":
						return AgeCategory.ThreeMonthsTo6Months;
					case "4":
                        return AgeCategory.SixMonthsTo3Years;
					case "5":
						return AgeCategory.ThreeYearsTo11Years;
					case "6":
						return AgeCategory.t11YearsTo16Years;
					case "7":
						return AgeCategory.Adults;

					default:		//should never be reached!
						return AgeCategory.NotApplicable;
				}
			}
            /// <summary>
            /// Returns the dictionary.
            /// </summary>
            /// <returns></returns>
            public static Dictionary<AgeCategory, string> GetDictionary()
            {
                if (!isInitiated) Initiate();
                // The shared static instance is returned, so a change made by a caller is seen by
                // every other user of this class.
                return agegroupDictionary;
            }
			#endregion
		}
	}
}

/*
 * Holds static lookup tables for stimuli: the display text of each stimulus, the stimuli allowed
 * on the ipsilateral output, and a maximum level per stimulus for each output. It also holds fixed
 * switch-based conversions between stimuli and session strings, numeric values and label parts.
 * The tables start empty and are filled once by Initialize. The methods that touch the tables call
 * Initialize lazily through the shared _initialized flag, except the GetMax* readers, which read
 * the tables as they stand. The setters and zeroing methods overwrite entries in the same
 * dictionaries that GetMaxLevel and IsValidCombination read, so the last write is what every later
 * caller in the process sees.
 */
namespace ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries
{
    using ImpCommon.Enums;
    using Properties;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Static-only holder: the private constructor blocks instances, and all state lives in static
    /// fields shared by every caller.
    /// </summary>
    public class StimulusDictionary
    {
        #region Fields

        /// <summary>
        /// Stimulus-to-display-text table with 22 entries after Initialize. GetStimulusText reads
        /// it forward, GetStimulusEnum searches it in reverse, and GetStimulusTextList filters it.
        /// </summary>
        private static Dictionary<Stimulus, String> _stim2StringDict;
        /// <summary>
        /// The 12 stimuli accepted on the ipsilateral output; IsValidCombination rejects any
        /// ipsilateral stimulus not found here.
        /// </summary>
        private static List<Stimulus> _ipsiStimuliList;

        /// <summary>
        /// Ipsilateral maximum level per stimulus, seeded by Initialize and later overwritten by
        /// InitSimulationMaximumLevel, SetHWIpsiMaximumLevel or SetHWIpsiMaximumLevelToZero.
        /// </summary>
        private static Dictionary<Stimulus, int> _ipsiMaximumLevelDict;
        /// <summary>
        /// Contralateral maximum level per stimulus, 22 entries after Initialize. Stimuli missing
        /// from it fall back to 80 in GetContraMaximumLevel.
        /// </summary>
        private static Dictionary<Stimulus, int> _contraMaximumLevelDict;

        /// <summary>
        /// Tells whether Initialize has run. Initialize uses Dictionary.Add, which throws on a key
        /// that is already present, so it must run at most once.
        /// </summary>
        private static bool _initialized;

        #endregion

        #region Constructors

        private StimulusDictionary()
        {
        }

        /// <summary>
        /// Only creates the empty containers. The capacities are starting sizes, not limits, and
        /// the contents are added later by Initialize.
        /// </summary>
        static StimulusDictionary()
        {
            _stim2StringDict = new Dictionary<Stimulus, String>(20);
            _ipsiStimuliList = new List<Stimulus>(14);

            _ipsiMaximumLevelDict = new Dictionary<Stimulus, int>();
            _contraMaximumLevelDict = new Dictionary<Stimulus, int>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills all four containers in one pass. A setter that wrote a key before this ran would
        /// make the matching Add here throw, which is why every setter calls Initialize first.
        /// </summary>
        private static void Initialize()
        {
            // The flag is raised before filling, so no path that checks it can start a second
            // fill.
            _initialized = true;

            _stim2StringDict.Add(Stimulus._250_Hz, Resources._250_Hz);
            _stim2StringDict.Add(Stimulus._500_Hz, Resources._500_Hz);
            _stim2StringDict.Add(Stimulus._1_kHz, Resources._1_kHz);
            _stim2StringDict.Add(Stimulus._2_kHz, Resources._2_kHz);
            _stim2StringDict.Add(Stimulus._3_kHz, Resources._3_kHz);
            _stim2StringDict.Add(Stimulus._4_kHz, Resources._4_kHz);
            _stim2StringDict.Add(Stimulus._6_kHz, Resources._6_kHz);
            _stim2StringDict.Add(Stimulus._8_kHz, Resources._8_kHz);
            _stim2StringDict.Add(Stimulus._250_NB, Resources._250_NB);
            _stim2StringDict.Add(Stimulus._500_NB, Resources._500_NB);
            _stim2StringDict.Add(Stimulus._1_kNB, Resources._1_kNB);
            _stim2StringDict.Add(Stimulus._2_kNB, Resources._2_kNB);
            _stim2StringDict.Add(Stimulus._3_kNB, Resources._3_kNB);
            _stim2StringDict.Add(Stimulus._4_kNB, Resources._4_kNB);
            _stim2StringDict.Add(Stimulus._6_NB, Resources._6_NB);
            _stim2StringDict.Add(Stimulus._8_NB, Resources._8_NB);
            _stim2StringDict.Add(Stimulus.WB, Resources.WB);
            _stim2StringDict.Add(Stimulus.LP, Resources.LP);
            _stim2StringDict.Add(Stimulus.HP, Resources.HP);
            _stim2StringDict.Add(Stimulus._750_Hz, Resources._750_Hz);
            _stim2StringDict.Add(Stimulus._1500_Hz, Resources._1500_Hz);
            _stim2StringDict.Add(Stimulus._125_Hz, Resources._125_Hz);

            // Same 12 stimuli, in the same order, as GetIpsiStimulusTextList builds from
            // Resources. Both must change together to keep the shown choices and the validation in
            // step.
            _ipsiStimuliList.Add(Stimulus._500_Hz);
            _ipsiStimuliList.Add(Stimulus._1_kHz);
            _ipsiStimuliList.Add(Stimulus._2_kHz);
            _ipsiStimuliList.Add(Stimulus._3_kHz);
            _ipsiStimuliList.Add(Stimulus._4_kHz);

            _ipsiStimuliList.Add(Stimulus._1_kNB);
            _ipsiStimuliList.Add(Stimulus._2_kNB);
            _ipsiStimuliList.Add(Stimulus._3_kNB);
            _ipsiStimuliList.Add(Stimulus._4_kNB);

            _ipsiStimuliList.Add(Stimulus.WB);
            _ipsiStimuliList.Add(Stimulus.LP);
            _ipsiStimuliList.Add(Stimulus.HP);


            // Seeds ipsilateral limits for exactly the 12 stimuli in _ipsiStimuliList. For
            // example, _4_kNB is capped at 85, so IsValidCombination accepts ipsilateral 85 but
            // rejects 86.
            _ipsiMaximumLevelDict.Add(Stimulus._500_Hz, 105);
            _ipsiMaximumLevelDict.Add(Stimulus._1_kHz, 110);
            _ipsiMaximumLevelDict.Add(Stimulus._2_kHz, 110);
            _ipsiMaximumLevelDict.Add(Stimulus._3_kHz, 105);
            _ipsiMaximumLevelDict.Add(Stimulus._4_kHz, 100);

            _ipsiMaximumLevelDict.Add(Stimulus._1_kNB, 95);
            _ipsiMaximumLevelDict.Add(Stimulus._2_kNB, 95);
            _ipsiMaximumLevelDict.Add(Stimulus._3_kNB, 90);
            _ipsiMaximumLevelDict.Add(Stimulus._4_kNB, 85);

            _ipsiMaximumLevelDict.Add(Stimulus.WB, 105);
            _ipsiMaximumLevelDict.Add(Stimulus.LP, 110);
            _ipsiMaximumLevelDict.Add(Stimulus.HP, 110);


            // Seeds contralateral limits for all 22 stimuli that have display text, including
            // _750_Hz, _1500_Hz and _125_Hz, which the zeroing and simulation methods leave
            // untouched.
            _contraMaximumLevelDict.Add(Stimulus._250_Hz, 100);
            _contraMaximumLevelDict.Add(Stimulus._500_Hz, 115);
            _contraMaximumLevelDict.Add(Stimulus._1_kHz, 120);
            _contraMaximumLevelDict.Add(Stimulus._2_kHz, 120);
            _contraMaximumLevelDict.Add(Stimulus._3_kHz, 120);
            _contraMaximumLevelDict.Add(Stimulus._4_kHz, 120);
            _contraMaximumLevelDict.Add(Stimulus._6_kHz, 120);
            _contraMaximumLevelDict.Add(Stimulus._8_kHz, 105);

            _contraMaximumLevelDict.Add(Stimulus._250_NB, 85);
            _contraMaximumLevelDict.Add(Stimulus._500_NB, 100);
            _contraMaximumLevelDict.Add(Stimulus._1_kNB, 105);
            _contraMaximumLevelDict.Add(Stimulus._2_kNB, 105);
            _contraMaximumLevelDict.Add(Stimulus._3_kNB, 105);
            _contraMaximumLevelDict.Add(Stimulus._4_kNB, 105);
            _contraMaximumLevelDict.Add(Stimulus._6_NB, 100);
            _contraMaximumLevelDict.Add(Stimulus._8_NB, 95);

            _contraMaximumLevelDict.Add(Stimulus.WB, 120);
            _contraMaximumLevelDict.Add(Stimulus.LP, 120);
            _contraMaximumLevelDict.Add(Stimulus.HP, 120);

            _contraMaximumLevelDict.Add(Stimulus._750_Hz, 115);
            _contraMaximumLevelDict.Add(Stimulus._1500_Hz, 115);
            _contraMaximumLevelDict.Add(Stimulus._125_Hz, 115);
        }

        /// <summary>
        /// Returns the display text, or an empty string for a stimulus without an entry, such as
        /// INVALID or WAV.
        /// </summary>
        public static string GetStimulusText(Stimulus ps)
        {
            if (_initialized == false)
                Initialize();

            return _stim2StringDict.ContainsKey(ps) ? _stim2StringDict[ps] : "";
        }
        /// <summary>
        /// Reverse lookup by linear scan with ordinal string equality. It returns the first key
        /// whose text matches, and INVALID when nothing matches, including for null or an empty
        /// string.
        /// </summary>
        public static Stimulus GetStimulusEnum(string str)
        {
            if (_initialized == false)
                Initialize();

            foreach (KeyValuePair<Stimulus, String> kvp in _stim2StringDict)
            {
                if (kvp.Value == str)
                {
                    return kvp.Key;
                }
            }

            return Stimulus.INVALID;
        }

        /// <summary>
        /// Overwrites the ipsilateral limits and 19 of the contralateral limits with fixed values.
        /// Entries it does not name keep whatever value they had, so the three extra tones keep
        /// their current contralateral limits.
        /// </summary>
        public static void InitSimulationMaximumLevel()
        {
            if (_initialized == false)
                Initialize();

            _ipsiMaximumLevelDict[Stimulus._500_Hz] = 105;
            _ipsiMaximumLevelDict[Stimulus._1_kHz] = 110;
            _ipsiMaximumLevelDict[Stimulus._2_kHz] = 110;
            _ipsiMaximumLevelDict[Stimulus._3_kHz] = 105;
            _ipsiMaximumLevelDict[Stimulus._4_kHz] = 100;

            _ipsiMaximumLevelDict[Stimulus._1_kNB] = 95;
            _ipsiMaximumLevelDict[Stimulus._2_kNB] = 95;
            _ipsiMaximumLevelDict[Stimulus._3_kNB] = 90;
            _ipsiMaximumLevelDict[Stimulus._4_kNB] = 85;

            _ipsiMaximumLevelDict[Stimulus.WB] = 105;
            _ipsiMaximumLevelDict[Stimulus.LP] = 110;
            _ipsiMaximumLevelDict[Stimulus.HP] = 110;

            _contraMaximumLevelDict[Stimulus._250_Hz] = 110;
            _contraMaximumLevelDict[Stimulus._500_Hz] = 115;
            _contraMaximumLevelDict[Stimulus._1_kHz] = 120;
            _contraMaximumLevelDict[Stimulus._2_kHz] = 120;
            _contraMaximumLevelDict[Stimulus._3_kHz] = 120;
            _contraMaximumLevelDict[Stimulus._4_kHz] = 120;
            _contraMaximumLevelDict[Stimulus._6_kHz] = 120;
            _contraMaximumLevelDict[Stimulus._8_kHz] = 105;

            _contraMaximumLevelDict[Stimulus._250_NB] = 85;
            _contraMaximumLevelDict[Stimulus._500_NB] = 100;
            _contraMaximumLevelDict[Stimulus._1_kNB] = 105;
            _contraMaximumLevelDict[Stimulus._2_kNB] = 105;
            _contraMaximumLevelDict[Stimulus._3_kNB] = 105;
            _contraMaximumLevelDict[Stimulus._4_kNB] = 105;
            _contraMaximumLevelDict[Stimulus._6_NB] = 100;
            _contraMaximumLevelDict[Stimulus._8_NB] = 95;

            _contraMaximumLevelDict[Stimulus.WB] = 120;
            _contraMaximumLevelDict[Stimulus.LP] = 120;
            _contraMaximumLevelDict[Stimulus.HP] = 120;
        }

        /// <summary>
        /// The indexer assignment adds the key if it is absent and overwrites it otherwise. Any
        /// stimulus can be given a limit, even one outside _ipsiStimuliList, although
        /// IsValidCombination still rejects those for ipsilateral use.
        /// </summary>
        public static void SetHWIpsiMaximumLevel(Stimulus stim, int level)
        {
            if (_initialized == false)
                Initialize();

            _ipsiMaximumLevelDict[stim] = level;
        }

        /// <summary>
        /// Same behaviour as SetHWIpsiMaximumLevel, but for the contralateral table; no range check
        /// is made on level.
        /// </summary>
        public static void SetHWContraMaximumLevel(Stimulus stim, int level)
        {
            if (_initialized == false)
                Initialize();

            _contraMaximumLevelDict[stim] = level;
        }

        /// <summary>
        /// Sets all 12 ipsilateral limits to 0. Afterwards IsValidCombination accepts ipsilateral
        /// values only up to 0; for example, 1 is rejected.
        /// </summary>
        public static void SetHWIpsiMaximumLevelToZero()
        {
            if (_initialized == false)
                Initialize();

            _ipsiMaximumLevelDict[Stimulus._500_Hz] = 0;
            _ipsiMaximumLevelDict[Stimulus._1_kHz] = 0;
            _ipsiMaximumLevelDict[Stimulus._2_kHz] = 0;
            _ipsiMaximumLevelDict[Stimulus._3_kHz] = 0;
            _ipsiMaximumLevelDict[Stimulus._4_kHz] = 0;
            _ipsiMaximumLevelDict[Stimulus._1_kNB] = 0;
            _ipsiMaximumLevelDict[Stimulus._2_kNB] = 0;
            _ipsiMaximumLevelDict[Stimulus._3_kNB] = 0;
            _ipsiMaximumLevelDict[Stimulus._4_kNB] = 0;
            _ipsiMaximumLevelDict[Stimulus.WB] = 0;
            _ipsiMaximumLevelDict[Stimulus.LP] = 0;
            _ipsiMaximumLevelDict[Stimulus.HP] = 0;
        }

        /// <summary>
        /// Zeroes 19 contralateral entries. _750_Hz, _1500_Hz and _125_Hz keep their previous
        /// limits, which is 115 when only Initialize has run.
        /// </summary>
        public static void SetHWContraMaximumLevelToZero()
        {
            if (_initialized == false)
                Initialize();

            _contraMaximumLevelDict[Stimulus._250_Hz] = 0;
            _contraMaximumLevelDict[Stimulus._500_Hz] = 0;
            _contraMaximumLevelDict[Stimulus._1_kHz] = 0;
            _contraMaximumLevelDict[Stimulus._2_kHz] = 0;
            _contraMaximumLevelDict[Stimulus._3_kHz] = 0;
            _contraMaximumLevelDict[Stimulus._4_kHz] = 0;
            _contraMaximumLevelDict[Stimulus._6_kHz] = 0;
            _contraMaximumLevelDict[Stimulus._8_kHz] = 0;
            _contraMaximumLevelDict[Stimulus._250_NB] = 0;
            _contraMaximumLevelDict[Stimulus._500_NB] = 0;
            _contraMaximumLevelDict[Stimulus._1_kNB] = 0;
            _contraMaximumLevelDict[Stimulus._2_kNB] = 0;
            _contraMaximumLevelDict[Stimulus._3_kNB] = 0;
            _contraMaximumLevelDict[Stimulus._4_kNB] = 0;
            _contraMaximumLevelDict[Stimulus._6_NB] = 0;
            _contraMaximumLevelDict[Stimulus._8_NB] = 0;
            _contraMaximumLevelDict[Stimulus.WB] = 0;
            _contraMaximumLevelDict[Stimulus.LP] = 0;
            _contraMaximumLevelDict[Stimulus.HP] = 0;
        }

        /// <summary>
        /// Returns the display text of every table entry except the three extra tones, so 19
        /// strings after Initialize. The order follows the dictionary's enumeration.
        /// </summary>
        public static List<String> GetStimulusTextList()
        {
            // The capacity of 4 is only a starting size; the list grows as entries are added.
            List<String> result = new List<string>(4);

            if (_initialized == false)
                Initialize();

            // don't add invalid sweeps to list!
            foreach (KeyValuePair<Stimulus, String> kvp in _stim2StringDict)
            {
                if (kvp.Key != Stimulus._750_Hz &&
                    kvp.Key != Stimulus._1500_Hz &&
                    kvp.Key != Stimulus._125_Hz)
                {
                    result.Add(kvp.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the 12 ipsilateral labels directly from Resources instead of reading
        /// _ipsiStimuliList, so an edit to one list must be repeated in the other.
        /// </summary>
        public static List<String> GetIpsiStimulusTextList()
        {
            List<string> result = new List<string>(15);

            if (_initialized == false)
                Initialize();

            result.Add(Resources._500_Hz);
            result.Add(Resources._1_kHz);
            result.Add(Resources._2_kHz);
            result.Add(Resources._3_kHz);
            result.Add(Resources._4_kHz);

            result.Add(Resources._1_kNB);
            result.Add(Resources._2_kNB);
            result.Add(Resources._3_kNB);
            result.Add(Resources._4_kNB);

            result.Add(Resources.WB);
            result.Add(Resources.LP);
            result.Add(Resources.HP);

            return result;
        }

        /// <summary>
        /// Contralateral choices are the same 19 labels as GetStimulusTextList, matching the
        /// stimuli that are not excluded there.
        /// </summary>
        public static List<String> GetContraStimulusTextList()
        {
            return GetStimulusTextList();
        }

        /// <summary>
        /// Using this function for keeping sessions compatible. Don't change.
        /// </summary>
        public static string GetXMLStringFromEnum(Stimulus enumValue)
        {
            // The returned strings are fixed literals rather than resource text, so stored
            // sessions do not depend on the display language. _750_Hz, _1500_Hz and _125_Hz reach
            // default and give an empty string, which GetEnumFromXMLString reads back as INVALID.
            switch (enumValue)
            {
                case Stimulus.INVALID:
                    return "INVALID";
                case Stimulus._250_Hz:
                    return "_250_Hz";
                case Stimulus._500_Hz:
                    return "_500_Hz";
                case Stimulus._1_kHz:
                    return "_1_kHz";
                case Stimulus._2_kHz:
                    return "_2_kHz";
                case Stimulus._3_kHz:
                    return "_3_kHz";
                case Stimulus._4_kHz:
                    return "_4_kHz";
                case Stimulus._6_kHz:
                    return "_6_kHz";
                case Stimulus._8_kHz:
                    return "_8_kHz";
                case Stimulus._250_NB:
                    return "_250_NB";
                case Stimulus._500_NB:
                    return "_500_NB";
                case Stimulus._1_kNB:
                    return "_1_kNB";
                case Stimulus._2_kNB:
                    return "_2_kNB";
                case Stimulus._3_kNB:
                    return "_3_kNB";
                case Stimulus._4_kNB:
                    return "_4_kNB";
                case Stimulus._6_NB:
                    return "_6_NB";
                case Stimulus._8_NB:
                    return "_8_NB";
                case Stimulus.WB:
                    return "WB";
                case Stimulus.LP:
                    return "LP";
                case Stimulus.HP:
                    return "HP";
                case Stimulus.WAV:
                    return "WAV";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Using this function for keeping sessions compatible.
        /// </summary>
        public static Stimulus GetEnumFromXMLString(string enumString)
        {
            // Inverse of GetXMLStringFromEnum. The match is exact and case-sensitive, so "wb" or
            // an unknown string yields INVALID, and so does null, which matches no case label.
            switch (enumString)
            {
                case "INVALID":
                    return Stimulus.INVALID;
                case "_250_Hz":
                    return Stimulus._250_Hz;
                case "_500_Hz":
                    return Stimulus._500_Hz;
                case "_1_kHz":
                    return Stimulus._1_kHz;
                case "_2_kHz":
                    return Stimulus._2_kHz;
                case "_3_kHz":
                    return Stimulus._3_kHz;
                case "_4_kHz":
                    return Stimulus._4_kHz;
                case "_6_kHz":
                    return Stimulus._6_kHz;
                case "_8_kHz":
                    return Stimulus._8_kHz;
                case "_250_NB":
                    return Stimulus._250_NB;
                case "_500_NB":
                    return Stimulus._500_NB;
                case "_1_kNB":
                    return Stimulus._1_kNB;
                case "_2_kNB":
                    return Stimulus._2_kNB;
                case "_3_kNB":
                    return Stimulus._3_kNB;
                case "_4_kNB":
                    return Stimulus._4_kNB;
                case "_6_NB":
                    return Stimulus._6_NB;
                case "_8_NB":
                    return Stimulus._8_NB;
                case "WB":
                    return Stimulus.WB;
                case "LP":
                    return Stimulus.LP;
                case "HP":
                    return Stimulus.HP;
                case "WAV":
                    return Stimulus.WAV;
                default:
                    return Stimulus.INVALID;
            }
        }

        public static int GetStimulusAsInt(Stimulus stim)
        {
            // Maps each stimulus to a frequency in Hz. Tone and narrowband forms share a value:
            // for example, _2_kHz and _2_kNB both give 2000. WB, LP, HP and WAV give 1000, and
            // INVALID or an unlisted value gives 0.
            switch (stim)
            {
                case Stimulus.INVALID:
                    return 0;
                case Stimulus._250_Hz:
                    return 250;
                case Stimulus._500_Hz:
                    return 500;
                case Stimulus._1_kHz:
                    return 1000;
                case Stimulus._2_kHz:
                    return 2000;
                case Stimulus._3_kHz:
                    return 3000;
                case Stimulus._4_kHz:
                    return 4000;
                case Stimulus._6_kHz:
                    return 6000;
                case Stimulus._8_kHz:
                    return 8000;
                case Stimulus._250_NB:
                    return 250;
                case Stimulus._500_NB:
                    return 500;
                case Stimulus._1_kNB:
                    return 1000;
                case Stimulus._2_kNB:
                    return 2000;
                case Stimulus._3_kNB:
                    return 3000;
                case Stimulus._4_kNB:
                    return 4000;
                case Stimulus._6_NB:
                    return 6000;
                case Stimulus._8_NB:
                    return 8000;
                case Stimulus.WB:
                    return 1000;
                case Stimulus.LP:
                    return 1000;
                case Stimulus.HP:
                    return 1000;
                case Stimulus.WAV:
                    return 1000;
                case Stimulus._750_Hz:
                    return 750;
                case Stimulus._1500_Hz:
                    return 1500;
                case Stimulus._125_Hz:
                    return 125;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gives the number part of a label: hundreds stay in Hz and kilo values are in kHz. For
        /// example, _250_Hz gives "250" and _2_kHz gives "2". Broadband-type stimuli return their
        /// full resource text, and the three extra tones return an empty string.
        /// </summary>
        public static string GetStimulusValueAsString(Stimulus stim)
        {
            string result = "";
            switch (stim)
            {
                case Stimulus.INVALID:
                    return result;
                case Stimulus._250_Hz:
                    return "250";
                case Stimulus._500_Hz:
                    return "500";
                case Stimulus._1_kHz:
                    return "1";
                case Stimulus._2_kHz:
                    return "2";
                case Stimulus._3_kHz:
                    return "3";
                case Stimulus._4_kHz:
                    return "4";
                case Stimulus._6_kHz:
                    return "6";
                case Stimulus._8_kHz:
                    return "8";
                case Stimulus._250_NB:
                    return "250";
                case Stimulus._500_NB:
                    return "500";
                case Stimulus._1_kNB:
                    return "1";
                case Stimulus._2_kNB:
                    return "2";
                case Stimulus._3_kNB:
                    return "3";
                case Stimulus._4_kNB:
                    return "4";
                case Stimulus._6_NB:
                    return "6";
                case Stimulus._8_NB:
                    return "8";
                case Stimulus.WB:
                    return Resources.WB;
                case Stimulus.LP:
                    return Resources.LP;
                case Stimulus.HP:
                    return Resources.HP;
                case Stimulus.WAV:
                    return Resources.WAV;
                default:
                    return result;
            }
        }

        /// <summary>
        /// Gives the unit part paired with GetStimulusValueAsString. For example, _2_kNB gives "2"
        /// there and Resources.KNB here. _6_NB and _8_NB also take KNB, because their number part
        /// is in kHz. LP, HP and WAV have no suffix.
        /// </summary>
        public static string GetStimulusLastPartAsString(Stimulus stim)
        {
            string result = "";
            switch (stim)
            {
                case Stimulus.INVALID:
                    return result;
                case Stimulus._250_Hz:
                    return Resources.Hz;
                case Stimulus._500_Hz:
                    return Resources.Hz;
                case Stimulus._1_kHz:
                    return Resources.KHz;
                case Stimulus._2_kHz:
                    return Resources.KHz;
                case Stimulus._3_kHz:
                    return Resources.KHz;
                case Stimulus._4_kHz:
                    return Resources.KHz;
                case Stimulus._6_kHz:
                    return Resources.KHz;
                case Stimulus._8_kHz:
                    return Resources.KHz;
                case Stimulus._250_NB:
                    return Resources.NB;
                case Stimulus._500_NB:
                    return Resources.NB;
                case Stimulus._1_kNB:
                    return Resources.KNB;
                case Stimulus._2_kNB:
                    return Resources.KNB;
                case Stimulus._3_kNB:
                    return Resources.KNB;
                case Stimulus._4_kNB:
                    return Resources.KNB;
                case Stimulus._6_NB:
                    return Resources.KNB;
                case Stimulus._8_NB:
                    return Resources.KNB;
                case Stimulus.WB:
                    return Resources.WB;
                case Stimulus.LP:
                case Stimulus.HP:
                    return "";
                case Stimulus.WAV:
                    return "";
                default:
                    return result;
            }
        }

        /// <summary>
        /// Any output other than Ipsilateral is treated as contralateral.
        /// </summary>
        public static int GetMaxLevel(Output outpu, Stimulus stim)
        {
            int result = 0;

            if (outpu == Output.Ipsilateral)
            {
                result = GetMaxIpsiLevel(stim);
            }
            else
            {
                result = GetMaxContraLevel(stim);
            }

            return result;

        }

        /// <summary>
        /// Reads the table without calling Initialize. Before any initializing method has run, the
        /// table is empty and every stimulus yields the fallback of 80.
        /// </summary>
        public static int GetMaxContraLevel(Stimulus stim)
        {
            int result = 0;

            result = GetContraMaximumLevel(stim);

            return result;
        }

        /// <summary>
        /// Like GetMaxContraLevel, it does not initialize, so it reflects only what has already
        /// been written to the ipsilateral table.
        /// </summary>
        public static int GetMaxIpsiLevel(Stimulus stim)
        {
            int result = 0;

            result = GetIpsiMaximumLevel(stim);

            return result;
        }

        /// <summary>
        /// Returns 80 when the stimulus has no entry. For example, ipsilateral _250_Hz gives 80
        /// even though IsValidCombination rejects that stimulus on this output.
        /// </summary>
        private static int GetIpsiMaximumLevel(Stimulus stimulus)
        {
            if (_ipsiMaximumLevelDict.ContainsKey(stimulus))
                return _ipsiMaximumLevelDict[stimulus];
            else
                return 80;
        }

        /// <summary>
        /// Same 80 fallback for the contralateral table. It applies to WAV and INVALID, which
        /// Initialize never adds.
        /// </summary>
        private static int GetContraMaximumLevel(Stimulus stimulus)
        {
            if (_contraMaximumLevelDict.ContainsKey(stimulus))
                return _contraMaximumLevelDict[stimulus];
            else
                return 80;
        }

        /// <summary>
        /// Checks a requested level against the current limits, initializing first so that the
        /// limits are filled.
        /// </summary>
        public static bool IsValidCombination(Output output, Stimulus stim, int value)
        {
            if (_initialized == false)
                Initialize();

            if (output == Output.Ipsilateral)
            {
                // Ipsilateral needs both membership and a level within the limit. For example,
                // _500_Hz at 105 passes, at 106 fails, and _250_Hz fails at any level. There is no
                // lower bound, so negative values pass.
                return _ipsiStimuliList.IndexOf(stim) != -1 && value <= GetMaxIpsiLevel(stim);
            }
            else
            {
                // Contralateral checks only the level. A stimulus without an entry, such as WAV,
                // passes for any value up to the 80 fallback.
                return value <= GetMaxContraLevel(stim);
            }
        }

        #endregion
    }
}

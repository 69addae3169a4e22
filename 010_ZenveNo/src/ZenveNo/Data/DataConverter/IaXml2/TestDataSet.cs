/*
 * Keeps the recorded results of one audiometry test in five lists (tone, speech, MLD, SISI and
 * Weber) and moves them to and from XML. Each loader selects the matching children under "Items"
 * of a given element. It builds one result object per child, lets that object read the rest of the
 * node, and appends it to the list. Each saver creates a fresh "Items" element and a sets element
 * under the given element, then lets every item write itself into its own child element. Lookups
 * scan a list in insertion order and return an item, a list or null. The two clone methods build
 * an independent set from per-item copies.
 */
namespace ZenveNo.Data.DataConverter.IaXml2
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using GeneralSuiteAndModuleInterface;
    using AudiogramSuiteAndModuleInterface;
    using ZenveNo.XmlTools;
    using System.Runtime.CompilerServices;

    public class TestDataSet : ICloneable
    {
        // PTA = Pure Tone Audiometry
        private IList<ToneData> m_ptaData;
        /// <summary>
        /// All five lists keep insertion order, which is the order every lookup scans and every
        /// saver writes; this object's fields are set only by the constructor.
        /// </summary>
        private IList<SpeechData> m_srtData;
        private IList<MLDData> m_mldData;
        private IList<SISIData> m_sisiData;
        private IList<WeberData> m_weberData;


        /// <summary>
        /// Starts with five empty lists, so ContainData is false, every single-item lookup returns
        /// null and RemoveSISIData returns false until items are loaded or added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TestDataSet()
        {

            // PTA = Pure Tone Audiometry
            m_ptaData = new List<ToneData>();
            m_srtData = new List<SpeechData>();
            m_mldData = new List<MLDData>();
            m_sisiData = new List<SISIData>();
            m_weberData = new List<WeberData>();
        }
        
        /// <summary>
        /// Get true if the test data Contains any data
        /// </summary>
        public bool ContainData
        {
            // Every result list, SISI included, is checked here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
               // Reads the lists through the public getters and returns at the first non-empty
               // one, so the order of these checks never changes the answer.
               if (ToneDataList.Count != 0)
                {
                    return true;
               }

               if (SpeechDataList.Count != 0)
                {
                    return true;
               }

               if (MLDDataList.Count != 0)
                {
                    return true;
               }

               if (SISIDataList.Count != 0)
                {
                    return true;
               }

               if (WeberDataList.Count != 0)
                {
                    return true;
               }

               return false;
            }
        }


        /// <summary>
        /// Get the PTA Test Data list
        /// </summary>
        public IList<ToneData> ToneDataList
        {
            // Returns the live list, not a copy, so items added or removed through it change this
            // set's lookups, saves and clones directly.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_ptaData;
            }
        }

        /// <summary>
        /// Get the PTA MLD Test Data list
        /// </summary>
        public IList<MLDData> MLDDataList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_mldData;
            }
        }

        /// <summary>
        /// Get the PTA SISI Test Data list
        /// </summary>
        public IList<SISIData> SISIDataList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_sisiData;
            }
        }

        /// <summary>
        /// Get the SRT test Data list
        /// </summary>
        public IList<SpeechData> SpeechDataList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_srtData;
            }
        }

        /// <summary>
        /// Get the Weber test Data List
        /// </summary>
        public IList<WeberData> WeberDataList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_weberData;
            }
        }


        /// <summary>
        /// Fetch the PTA Tone Data
        /// </summary>
        /// <param name="side">Ear Side</param>
        /// <param name="condition">Test Condition</param>
        /// <param name="conduction">Test Conduction</param>
        /// <param name="measurementtype">Test Measurement type</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ToneData GetToneData(EarSide side, THCondidtion condition, ConductionTypes conduction, SubMeasurementTypes measurementtype)
        {
            // Linear scan: when several entries share all four keys, the one added earliest is
            // returned, and null means none matches.
            foreach (var data in m_ptaData)
            {
                if ((data.Earside == side) && 
                    (data.Condition == condition) &&
                    data.Conduction == conduction &&
                    data.Measurementtype == measurementtype)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Fetch the PTA Tone Data for Threshold Masking
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ToneData> GetToneData(EarSide earside, double frequency, double intensity)
        {
            // Frequency is the point's X value and intensity its Y value when each entry is asked
            // for a threshold.
            var requested = new XYPoint(frequency, intensity);
            IList<ToneData> matches = null;

            foreach (var data in m_ptaData)
            {
                // An entry is tried when its ear side equals the request, or when either side is
                // CenterMask. A Left request therefore also tries CenterMask entries but not Right
                // ones, and a CenterMask request tries every entry.
                if ((data.Earside == earside) || (data.Earside == EarSide.CenterMask) || (earside == EarSide.CenterMask))
                {
                    var threshold = data.FindThreshold(requested);
                     // Only the non-null test counts; the threshold found is dropped and the whole
                     // entry is added.
                     if (threshold != null)
                    {
                        if (matches == null)
                        {
                            matches = new List<ToneData>();
                        }
                        matches.Add(data);
                    }
                }
            }

            // Null rather than an empty list when nothing matches, so callers must test for null
            // before iterating or counting.
            return matches;
        }

        /// <summary>
        /// Load PTA Tone Data from XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadToneData(XmlElement recordedElement)
        {
            // Nothing is cleared first: loading the same element twice appends the same entries a
            // second time.
            XmlNodeList nodeList = XmlHelper.SelectNodes(recordedElement, "Items/ToneDataSet");
            foreach (XmlNode node in nodeList)
            {
                // Enum.Parse is case-sensitive and throws ArgumentException when the text names no
                // member, which ends the load with the earlier entries already appended.
                var earside = (EarSide)Enum.Parse(typeof(EarSide), XmlHelper.SelectSingleNode((XmlElement)node, "EarSide").InnerText);
                var condition = (THCondidtion)Enum.Parse(typeof(THCondidtion), XmlHelper.SelectSingleNode((XmlElement)node, "Condition").InnerText);
                var conduction = (ConductionTypes)Enum.Parse(typeof(ConductionTypes), XmlHelper.SelectSingleNode((XmlElement)node, "Conduction").InnerText);
                var subtype = (SubMeasurementTypes)Enum.Parse(typeof(SubMeasurementTypes), XmlHelper.SelectSingleNode((XmlElement)node, "MeasurementSubType").InnerText);
                // The four keys are fixed from the parsed text before the entry reads the rest of
                // its node through LoadData.
                var data = new ToneData( earside, condition, conduction,  subtype, true);
                data.LoadData((XmlElement)node);
                ToneDataList.Add(data);
            }
        }

        /// <summary>
        /// Save PTA Tone Data to XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToneData(XmlElement testElement)
        {
            var itemsElement = XmlHelper.AddElement(testElement, "Items");
            var datasetElement = XmlHelper.AddElement(itemsElement, "ToneDataSets");
            XmlHelper.AddElement(datasetElement, "ToneData");
            // Each entry writes itself into its own new ToneData element in list order, so saved
            // order matches the order entries were loaded or added.
            foreach (var data in m_ptaData)
            {
                var element = XmlHelper.AddElement(datasetElement, "ToneData");
                data.SaveData(element);
            }
        }

        /// <summary>
        /// Fetch PTA MLD Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MLDData GetMLDData(double frequency)
        {
            // The loop does not stop at a match, so if several entries have the same frequency,
            // the last one added is returned.
            MLDData found = null;
            foreach (var data in m_mldData)
            {
                // Doubles compare exactly: a request of 1000 matches a stored 1000.0 but not
                // 999.9999.
                if (data.Frequency == frequency) 
                {
                    found = data;
                }
     
            }
            return found;
        }

        /// <summary>
        /// Load PTA MLD Tone Data from XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadMLDData(XmlElement recordedElement)
        {
            XmlNodeList nodeList = XmlHelper.SelectNodes(recordedElement, "Items/MLDDataSet");
            foreach (XmlNode node in nodeList)
            {
                // One MLDData per MLDDataSet child, appended in document order after any entries
                // already present.
                MLDData data = new MLDData(true);
                data.LoadData((XmlElement)node);
                MLDDataList.Add(data);

            }
        }

        /// <summary>
        /// Save PTA MLD Tone Data to XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveMLDData(XmlElement testElement)
        {
            XmlElement itemsElement = XmlHelper.AddElement(testElement, "Items");
            XmlElement datasetElement = XmlHelper.AddElement(itemsElement, "MLDDataSets");
            XmlHelper.AddElement(datasetElement, "MLDData");
            // The live list is enumerated, so changing it during the save makes the List
            // enumerator throw InvalidOperationException.
            foreach (MLDData data in MLDDataList)
            {
                XmlElement element = XmlHelper.AddElement(datasetElement, "MLDData");
                data.SaveData(element);
            }
        }

        /// <summary>
        /// Fetch PTA Speecch Data for Table Print/Display
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpeechData GetSpeechDataForTableUse(EarSide side, ConductionTypes conduction, SpeechMeasurementTypes measurementtype, SubMeasurementTypes measurementsubtype)
        {
            // Condition is not a key here, so entries that differ only in condition look the same
            // and the one added first is returned.
            foreach (var data in m_srtData)
            {
                if ((data.Earside == side) && 
                    (data.Conduction == conduction) &&
                    (data.Measurementtype == measurementtype) &&
                    (data.MeasurementSubtype == measurementsubtype)) 
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Fetch PTA Speech Data for Threshold Masking
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpeechData GetSpeechData(EarSide side, THCondidtion condition, ConductionTypes conduction, SpeechMeasurementTypes measurementtype, SubMeasurementTypes measurementsubtype)
        {
            // The same scan as GetSpeechDataForTableUse with Condition as a fifth key; first match
            // in list order, or null.
            foreach (var data in m_srtData)
            {
                if ((data.Earside == side) &&
                    (data.Condition == condition) &&
                    (data.Conduction == conduction) &&
                    (data.Measurementtype == measurementtype) &&
                    (data.MeasurementSubtype == measurementsubtype))
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns every speech entry on exactly the given ear for which FindPoint locates the
        /// point (intensity, score), or null when none does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<SpeechData> GetSpeechData(EarSide earside, double intensity, int score)
        {
            var requested = new XYPoint(intensity, score);
            IList<SpeechData> matches = null;

            foreach (var data in m_srtData)
            {
                // Unlike the tone overload there is no CenterMask case: an entry on another side
                // is never tried.
                if (data.Earside == earside)
                {
                    var point = data.FindPoint(requested);
                    // Int32.MinValue is read here as no point found; any other return, zero or
                    // negative included, counts as a match.
                    if (point != Int32.MinValue)
                    {
                        if (matches == null)
                        {
                            matches = new List<SpeechData>();
                        }
                        matches.Add(data);
                    }
                }
            }

            // As in the tone overload, an empty result comes back as null, not as an empty list.
            return matches;
            
        }
        /// <summary>
        /// Load PTA Speech Data from XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSpeechData(XmlElement recordedElement)
        {
            // One SpeechData per SpeechDataSet child, appended after existing entries; ear side,
            // condition and conduction must each name an enum member or Enum.Parse throws.
            XmlNodeList nodeList = XmlHelper.SelectNodes(recordedElement, "Items/SpeechDataSet");
            foreach (XmlNode node in nodeList)
            {
                var earside = (EarSide)Enum.Parse(typeof(EarSide), XmlHelper.SelectSingleNode((XmlElement)node, "EarSide").InnerText);
                var condidtion = (THCondidtion)Enum.Parse(typeof(THCondidtion), XmlHelper.SelectSingleNode((XmlElement)node, "Condition").InnerText);
                var conduction = (ConductionTypes)Enum.Parse(typeof(ConductionTypes), XmlHelper.SelectSingleNode((XmlElement)node, "Conduction").InnerText);
                var measurementType = default(SpeechMeasurementTypes);
                var subtype = default(SubMeasurementTypes);
                var data = new SpeechData(earside, condidtion, conduction, measurementType, subtype,  true);
                data.LoadData((XmlElement)node);
                m_srtData.Add(data);
            }
        }

        /// <summary>
        /// Save PTA Speech Data to XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSpeechData(XmlElement testElement)
        {
            var itemsElement = XmlHelper.AddElement(testElement, "Items");
            var datasetElement = XmlHelper.AddElement(itemsElement, "SpeechDataSets");
            XmlHelper.AddElement(datasetElement, "SpeechData");
            // Entries are written in list order, each into its own new SpeechData element filled
            // by the entry's SaveData.
            foreach (var data in m_srtData)
            {
                var element = XmlHelper.AddElement(datasetElement,  "SpeechData");
                data.SaveData(element);
            }
        }

        /// <summary>
        /// Fetch SISI Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SISIData GetSISIData(double frequency, EarSide side)
        {
            // Both frequency and ear side must match exactly; the scan runs to the end, so the
            // last matching entry is returned.
            SISIData found = null;
            foreach (var data in m_sisiData)
            {
                if (data.Frequency == frequency && data.EarSide == side)
                {
                    found = data;
                }
            }
            return found;
        }

        /// <summary>
        /// Fetch SISI Strings for Print
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetSISIDataForPrint()
        {
            // Eleven fixed frequency columns: an entry fills a column only when its frequency
            // equals that value exactly, so an entry at 1250 fills none.
            var freqs = new int[] { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
            var results = new List<string>();
            // Each entry yields one row of eleven strings per pass, blank unless its side is the
            // pass's side and its frequency hits a column. Example: a Left entry at 1000 with
            // result R and then a Right entry at 500 give 44 strings. R sits at index 4, the
            // second entry's result at 11 + 11 + 2 = 24, and all others are empty.
            foreach (var data in m_sisiData)
            {
                foreach (var freq in freqs)
                {
                    if (data.Frequency == freq && data.EarSide == EarSide.Left)
                    {
                        results.Add(data.Result.ToString());
                    }
                    else
                    {
                        results.Add(string.Empty);
                    }

                }
            }

			// The right-ear pass repeats the rows for every entry, so the left block always comes
			// first and each block holds eleven strings per entry; no entries give an empty list.
			foreach (var data in m_sisiData)
			{
				foreach (var freq in freqs)
				{
					if (data.Frequency == freq && data.EarSide == EarSide.Right)
					{
						results.Add(data.Result.ToString());
					}
					else
					{
						results.Add(string.Empty);
					}

				}
			}
            return results;
        }
		/// <summary>
		/// Remove SISI data
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveSISIData(double frequency)
        {
            // Matches on frequency alone, whatever the ear side, and stops at the first match in
            // list order. Only that one entry goes even when both ears have data at that
            // frequency.
            SISIData found = null;
            foreach (var data in m_sisiData)
            {
                if (data.Frequency == frequency)
                {
                    found = data;
                    break;
                }
            }

            if (found != null)
            {
                // Removal happens after the loop, because changing the list while enumerating it
                // would throw.
                SISIDataList.Remove(found);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load PTA SISI Data from XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSISIData(XmlElement recordedElement)
        {
            // One SISIData per SISIDataSet child, appended to the existing list in document order.
            XmlNodeList nodeList = XmlHelper.SelectNodes(recordedElement, "Items/SISIDataSet");
            foreach (XmlNode node in nodeList)
            {
                SISIData data = new SISIData(false);
                data.LoadData((XmlElement)node);
                SISIDataList.Add(data);

            }

        }

        /// <summary>
        /// Save PTA SISI Data to XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSISIData(XmlElement testElement)
        {
            XmlElement itemsElement = XmlHelper.AddElement(testElement, "Items");
            XmlElement datasetElement = XmlHelper.AddElement(itemsElement, "SISIDataSets");
            XmlHelper.AddElement(datasetElement, "SISIData");
            // SISI entries are saved in list order, each into its own SISIData element.
            foreach (SISIData data in SISIDataList)
            {
                XmlElement element = XmlHelper.AddElement(datasetElement, "SISIData");
                data.SaveData(element);
            }
        }

        /// <summary>
        /// Load PTA Weber Data from XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadWeberData(XmlElement recordedElement)
        {
            // One WeberData per WeberDataSet child, appended after any Weber entries already
            // present.
            XmlNodeList nodeList = XmlHelper.SelectNodes(recordedElement, "Items/WeberDataSet");
            foreach (XmlNode node in nodeList)
            {
                WeberData data = new WeberData(true);
                data.LoadData((XmlElement)node);
                WeberDataList.Add(data);

            }
        }

        /// <summary>
        /// Save PTA Weber Data to XML
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveWeberData(XmlElement testElement)
        {
            XmlElement itemsElement = XmlHelper.AddElement(testElement, "Items");
            XmlElement datasetElement = XmlHelper.AddElement(itemsElement, "WeberDataSets");
            XmlHelper.AddElement(datasetElement, "WeberData");
            // Weber entries are written in the order they were loaded or added.
            foreach (WeberData data in m_weberData)
            {
                XmlElement element = XmlHelper.AddElement(datasetElement, "WeberData");
                data.SaveData(element);
            }
        }
        
        /// <summary>
        /// Builds a new set whose lists hold each item's own Clone result, in the same order, so
        /// items in either set can change without touching the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            var clone = new TestDataSet();

            clone.m_ptaData = new List<ToneData>();
            foreach (var data in this.ToneDataList)
            {
                // Each Clone result is cast back to its item type; a result of another type throws
                // InvalidCastException and ends the clone.
                clone.m_ptaData.Add((ToneData)data.Clone());
            }

            clone.m_srtData = new List<SpeechData>();
            foreach (var data in this.SpeechDataList)
            {
                clone.m_srtData.Add((SpeechData)data.Clone());
            }

            clone.m_mldData = new List<MLDData>();
            foreach (var data in this.MLDDataList)
            {
                clone.m_mldData.Add((MLDData)data.Clone());
            }

            clone.m_sisiData = new List<SISIData>();
            foreach (var data in this.SISIDataList)
            {
                clone.m_sisiData.Add((SISIData)data.Clone());
            }

            clone.m_weberData = new List<WeberData>();
            foreach (var data in this.WeberDataList)
            {
                clone.m_weberData.Add((WeberData)data.Clone());
            }

            return clone;
        }

        /// <summary>
        /// The same per-list copy as Clone, but each item goes through its own writable copy:
        /// CloneEditable for tone, CloneWritable for Weber and CloneAsWritable for speech, MLD and
        /// SISI. Returns the typed set, so callers need no cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TestDataSet CloneAsWritable()
        {
            var clone = new TestDataSet();

            // Lists are read through the getters, so the copy reflects any items callers have
            // added to or removed from the live lists.
            clone.m_ptaData = new List<ToneData>();
            foreach (var data in this.ToneDataList)
            {
                clone.m_ptaData.Add(data.CloneEditable());
            }

            clone.m_srtData = new List<SpeechData>();
            foreach (var data in this.SpeechDataList)
            {
                clone.m_srtData.Add(data.CloneAsWritable());
            }

            clone.m_mldData = new List<MLDData>();
            foreach (var data in this.MLDDataList)
            {
                clone.m_mldData.Add(data.CloneAsWritable());
            }

            clone.m_sisiData = new List<SISIData>();
            foreach (var data in this.SISIDataList)
            {
                clone.m_sisiData.Add(data.CloneAsWritable());
            }

            clone.m_weberData = new List<WeberData>();
            foreach (var data in this.WeberDataList)
            {
                clone.m_weberData.Add(data.CloneWritable());
            }

            return clone;
        }

    }
}

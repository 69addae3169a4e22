/*
 * Collects reflex measurement records and writes them as two XML grids, an ipsi grid and a contra
 * grid. Callers add records through AddReflexMeasurement and fill them in. SaveToXML then runs
 * FillLists to rebuild each side's frequency keys and sorted levels from the records that have
 * points, and walks every frequency-by-level cell. A cell with a matching record is written by
 * that record's own SaveToXML; any other cell gets placeholder values from PutData. When one side
 * has no cells, its grid takes the other side's shape through MakeTable, or shrinks to a single
 * placeholder row at 500 and level 100.
 */
namespace ZenveNo.Data.DataConverter
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using ZenveNo.XmlTools;

    /// <summary>
    /// Keeps no XML state between calls: every save rebuilds the derived lists, so SaveToXML can be
    /// called more than once on the same set.
    /// </summary>
    public class ReflexDataSet
    {
        /// <summary>
        /// Every record added, in insertion order; the four lists below are derived from it alone.
        /// </summary>
        private List<ReflexData> reflexDataList;
        /// <summary>
        /// Column keys for the ipsi grid: decimal frequencies, with a T suffix for records whose
        /// Contra is nonzero, such as "1000" or "500T"; a key's position is its column index.
        /// </summary>
        private List<string> ipsiFreqList;
        /// <summary>
        /// Distinct levels for the ipsi grid, sorted ascending by FillLists; a level's position is
        /// its row index.
        /// </summary>
        private List<int> ipsiIntensityList;
        /// <summary>
        /// Contra counterparts of the two lists above, filled from records whose Ear is 0.
        /// </summary>
        private List<string> contraFreqList;
        private List<int> contraIntensityList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReflexDataSet()
        {
            this.reflexDataList = new List<ReflexData>();
            this.ipsiFreqList = new List<string>();
            this.ipsiIntensityList = new List<int>();
            this.contraFreqList = new List<string>();
            this.contraIntensityList = new List<int>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReflexData AddReflexMeasurement()
        {
            // The returned record is the same instance stored in the list, so values the caller
            // sets on it afterwards are what a later save writes.
            ReflexData item = new ReflexData();
            this.reflexDataList.Add(item);
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasData()
        {
            // True as soon as one record has a point; an empty set, or one whose records have no
            // points, gives false, and Load then writes nothing.
            foreach (ReflexData data in this.reflexDataList)
            {
                if (data.ReflexPoints.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReflexData GetLast()
        {
            // An empty set returns null instead of throwing.
            if (0 < this.reflexDataList.Count)
            {
                return this.reflexDataList[this.reflexDataList.Count - 1];
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // Only the records are dropped; the derived lists keep their old keys until the next
            // FillLists, which every save runs first.
            this.reflexDataList.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillLists()
        {
            // Cleared first so that repeated saves do not pile up keys from earlier calls.
            this.ipsiFreqList.Clear();
            this.ipsiIntensityList.Clear();
            this.contraFreqList.Clear();
            this.contraIntensityList.Clear();
            // Plain and suffixed frequencies are gathered apart so that all plain keys come before
            // all T keys in the final list, each group in first-seen order.
            List<int> contraPlainFreqs = new List<int>();
            List<int> contraSuffixedFreqs = new List<int>();
            List<int> ipsiPlainFreqs = new List<int>();
            List<int> ipsiSuffixedFreqs = new List<int>();
            foreach (ReflexData data in this.reflexDataList)
            {
                // Records with no points add neither a frequency nor a level, so for each side
                // both lists end up empty or both non-empty.
                if (data.ReflexPoints.Count != 0)
                {
                    // Ear 0 feeds the contra lists; any other Ear value feeds the ipsi lists.
                    if (data.Ear == 0)
                    {
                        // Contra 0 gives a plain key; any nonzero Contra gives a T key.
                        if (data.Contra == 0)
                        {
                            if (!contraPlainFreqs.Contains(data.Frequency))
                            {
                                contraPlainFreqs.Add(data.Frequency);
                            }
                        }
                        else if (!contraSuffixedFreqs.Contains(data.Frequency))
                        {
                            contraSuffixedFreqs.Add(data.Frequency);
                        }
                        if (!this.contraIntensityList.Contains(data.Level))
                        {
                            this.contraIntensityList.Add(data.Level);
                        }
                    }
                    else
                    {
                        if (data.Contra == 0)
                        {
                            if (!ipsiPlainFreqs.Contains(data.Frequency))
                            {
                                ipsiPlainFreqs.Add(data.Frequency);
                            }
                        }
                        else if (!ipsiSuffixedFreqs.Contains(data.Frequency))
                        {
                            ipsiSuffixedFreqs.Add(data.Frequency);
                        }
                        if (!this.ipsiIntensityList.Contains(data.Level))
                        {
                            this.ipsiIntensityList.Add(data.Level);
                        }
                    }
                }
            }
            foreach (int freq in contraPlainFreqs)
            {
                this.contraFreqList.Add(freq.ToString());
            }
            foreach (int freq in contraSuffixedFreqs)
            {
                this.contraFreqList.Add(freq.ToString() + 'T');
            }
            // Example: ipsi records at 1000 with Contra 0, 500 with Contra 1 and 2000 with Contra
            // 0 yield ["1000", "2000", "500T"].
            foreach (int freq in ipsiPlainFreqs)
            {
                this.ipsiFreqList.Add(freq.ToString());
            }
            foreach (int freq in ipsiSuffixedFreqs)
            {
                this.ipsiFreqList.Add(freq.ToString() + 'T');
            }
            // Levels are sorted so the row index rises with the level, e.g. 95, 85, 90 become 85,
            // 90, 95.
            this.ipsiIntensityList.Sort();
            this.contraIntensityList.Sort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetIndex(int freq, int ear, int contra)
        {
            // Rebuilds the key FillLists would have made and returns its column position, or -1 if
            // absent; only contra == 1 adds the T suffix. With the list above, GetIndex(500, 1, 1)
            // looks up "500T" and returns 2.
            string freqKey = freq.ToString();
            if (contra == 1)
            {
                freqKey = freqKey + 'T';
            }
            if (ear == 0)
            {
                return this.contraFreqList.IndexOf(freqKey);
            }
            return this.ipsiFreqList.IndexOf(freqKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetIntensityIndex(int level, int ear)
        {
            // Row position of a level in the side's sorted level list, or -1 if the level is not
            // there.
            if (ear == 0)
            {
                return this.contraIntensityList.IndexOf(level);
            }
            return this.ipsiIntensityList.IndexOf(level);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReflexData GetReflexForFreqInt(int freq, int level, int ear, int contra)
        {
            // Returns the first record matching all four values that has points. Records without
            // points are skipped, so their cell is filled by PutData instead; null when nothing
            // matches.
            foreach (ReflexData data in this.reflexDataList)
            {
                if (((((data.Frequency == freq) && (data.Level == level)) && (data.Ear == ear)) && (data.Contra == contra)) && (data.ReflexPoints.Count > 0))
                {
                    return data;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PutData(XmlElement row, int ear, int freq, int level, int ipsiColIndex, int contraColIndex, string freqString)
        {
            // Fills a row with placeholder values: the passed indices, level and frequency, plus
            // fixed fields taken from StringTable.
            XmlHelper.AddElement(row, "AcImpTestResult", StringTable.StringTable.GetString(24182));
            string earLabel = "C";
            // Ear 0 writes the label "I"; any other ear writes "C".
            if (ear == 0)
            {
                earLabel = "I";
            }
            XmlHelper.AddElement(row, "EarL", earLabel);
            XmlHelper.AddElement(row, "FreqAcous", contraColIndex.ToString());
            XmlHelper.AddElement(row, "FreqI", ipsiColIndex.ToString());
            XmlHelper.AddElement(row, "IntAcous", level.ToString());
            XmlHelper.AddElement(row, StringTable.StringTable.GetString(24292), StringTable.StringTable.GetString(24312));
            XmlHelper.AddElement(row, "FreqC", ReflexData.FrequencyToString(freq));
            XmlHelper.AddElement(row, "FreqStimDesc", freqString);
            XmlHelper.AddElement(row, "BinauralC", ReflexData.FrequencyToString(0xe2));
            XmlHelper.AddElement(row, "IntTypeC", StringTable.StringTable.GetString(24426));
            XmlHelper.AddElement(row, "IntNormA", StringTable.StringTable.GetString(24476));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MakeTable(int ear, List<string> freqlist, List<int> intlist, XmlElement data)
        {
            // Writes one placeholder row per level and key pair, levels outer and keys inner, to
            // give an empty side the other side's shape. ipsiColIndex counts levels and
            // contraColIndex counts keys, so 2 levels and 3 keys give rows (0,0), (0,1), (0,2),
            // (1,0), (1,1), (1,2).
            int ipsiColIndex = 0;
            foreach (int level in intlist)
            {
                int contraColIndex = 0;
                foreach (string freqKey in freqlist)
                {
                    string freqString = "C";
                    int freq = 0;
                    // A trailing T is stripped before parsing and switches the description to "I".
                    // Convert.ToInt16 throws for values outside the Int16 range.
                    if (freqKey.Substring(freqKey.Length - 1, 1) == "T")
                    {
                        freqString = "I";
                        freq = Convert.ToInt16(freqKey.Substring(0, freqKey.Length - 1));
                    }
                    else
                    {
                        freq = Convert.ToInt16(freqKey);
                    }
                    XmlElement row = XmlHelper.AddElement(data, "gridReflex");
                    this.PutData(row, ear, freq, level, ipsiColIndex, contraColIndex, freqString);
                    contraColIndex++;
                }
                ipsiColIndex++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToXML(XmlElement parent)
        {
            // Version and Data go under parent; DataSet below Data holds the schema and the ipsi
            // rows, while the contra section is added to Data later as DataSet's sibling.
            XmlHelper.AddElement(parent, "Version", "1.1.4.29061");
            XmlElement element = XmlHelper.AddElement(parent, "Data");
            XmlElement element2 = XmlHelper.AddElement(element, "DataSet");
            XmlElement element3 = XmlHelper.AddElement(element2, "SchemaAndData");
            XmlElement element4 = XmlHelper.AddElement(element3, "schema");
            XmlElement element5 = XmlHelper.AddElement(element4, "element");
            XmlHelper.AddElement(element5, StringTable.StringTable.GetString(24688), StringTable.StringTable.GetString(24718));
            XmlHelper.AddElement(element5, StringTable.StringTable.GetString(24726), StringTable.StringTable.GetString(24762));
            XmlHelper.AddElement(element5, StringTable.StringTable.GetString(24778), StringTable.StringTable.GetString(24826));
            XmlHelper.AddElement(element5, StringTable.StringTable.GetString(24842), StringTable.StringTable.GetString(24870));
            XmlHelper.AddElement(element5, StringTable.StringTable.GetString(24890), StringTable.StringTable.GetString(24948));
            XmlElement element6 = XmlHelper.AddElement(element5, StringTable.StringTable.GetString(24960));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(24992), StringTable.StringTable.GetString(25032));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25038), StringTable.StringTable.GetString(25078));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25096), StringTable.StringTable.GetString(25144));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25158), StringTable.StringTable.GetString(25212));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25226), StringTable.StringTable.GetString(25260));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25272), StringTable.StringTable.GetString(25300));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25314), StringTable.StringTable.GetString(25346));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25358), StringTable.StringTable.GetString(25368));
            XmlHelper.AddElement(element6, StringTable.StringTable.GetString(25382), StringTable.StringTable.GetString(25436));
            // Must run before the loops below, which read only the derived lists; without it a
            // save would use the previous save's keys, or none at all.
            this.FillLists();
            string freqString = "III";
            // One row per ipsi key and level, frequency outer and level inner; rows go directly
            // under DataSet.
            foreach (string freqKey in this.ipsiFreqList)
            {
                foreach (int level in this.ipsiIntensityList)
                {
                    int contra = 0;
                    freqString = "CXXX";
                    int freq = 0;
                    // A T key selects contra 1 and the "CIXX" description; a plain key keeps
                    // contra 0 and "CXXX".
                    if (freqKey.Substring(freqKey.Length - 1, 1) == "T")
                    {
                        contra = 1;
                        freq = Convert.ToInt16(freqKey.Substring(0, freqKey.Length - 1));
                        freqString = "CIXX";
                    }
                    else
                    {
                        freq = Convert.ToInt16(freqKey);
                    }
                    XmlElement element7 = XmlHelper.AddElement(element2, "gridReflex");
                    ReflexData reflexForFreqInt = this.GetReflexForFreqInt(freq, level, 1, contra);
                    if (reflexForFreqInt != null)
                    {
                        // A record with points writes its own row, given its column and row
                        // positions.
                        reflexForFreqInt.SaveToXML(element7, this.GetIndex(freq, 1, contra), this.GetIntensityIndex(level, 1));
                    }
                    else
                    {
                        // No record with points for this cell, so a placeholder row carries the
                        // cell's positions.
                        this.PutData(element7, 1, freq, level, this.GetIntensityIndex(level, 1), this.GetIndex(freq, 1, contra), freqString);
                    }
                }
            }
            int ipsiColCount = this.ipsiFreqList.Count;
            int ipsiRowCount = this.ipsiIntensityList.Count;
            // FillLists keeps the two ipsi lists empty or filled together, so this means no ipsi
            // record has points. The grid then copies the contra shape, or, if contra is empty
            // too, gets one placeholder row at 500 and level 100 with counts of 1 by 1.
            if ((this.ipsiFreqList.Count == 0) || (this.ipsiIntensityList.Count == 0))
            {
                if ((this.contraFreqList.Count > 0) && (this.contraIntensityList.Count > 0))
                {
                    this.MakeTable(1, this.contraFreqList, this.contraIntensityList, element2);
                    ipsiColCount = this.contraFreqList.Count;
                    ipsiRowCount = this.contraIntensityList.Count;
                }
                else
                {
                    XmlElement element8 = XmlHelper.AddElement(element2, "gridReflex");
                    this.PutData(element8, 1, 500, 100, 0, 0, "T");
                    ipsiColCount = 1;
                    ipsiRowCount = 1;
                }
            }
            // The counts match whichever grid was written above, fallback included.
            XmlElement element9 = XmlHelper.AddElement(element2, "TableListIpsi");
            XmlHelper.AddElement(element9, StringTable.StringTable.GetString(25570), StringTable.StringTable.GetString(25588));
            XmlHelper.AddElement(element9, "ColIpsi", ipsiColCount.ToString());
            XmlHelper.AddElement(element9, "RowIpsi", ipsiRowCount.ToString());
            // The contra section hangs off Data rather than DataSet and gets its own schema block
            // before its rows.
            XmlElement element13 = XmlHelper.AddElement(element, StringTable.StringTable.GetString(25662));
            XmlElement element14 = XmlHelper.AddElement(element13, StringTable.StringTable.GetString(25690));
            XmlElement element15 = XmlHelper.AddElement(element14, StringTable.StringTable.GetString(25710));
            XmlElement element16 = XmlHelper.AddElement(element15, StringTable.StringTable.GetString(25738));
            XmlHelper.AddElement(element16, StringTable.StringTable.GetString(25766), StringTable.StringTable.GetString(25796));
            XmlHelper.AddElement(element16, StringTable.StringTable.GetString(25804), StringTable.StringTable.GetString(25840));
            XmlHelper.AddElement(element16, StringTable.StringTable.GetString(25856), StringTable.StringTable.GetString(25904));
            XmlHelper.AddElement(element16, StringTable.StringTable.GetString(25920), StringTable.StringTable.GetString(25948));
            XmlHelper.AddElement(element16, StringTable.StringTable.GetString(25968), StringTable.StringTable.GetString(26026));
            XmlElement element17 = XmlHelper.AddElement(element16, StringTable.StringTable.GetString(26038));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26070), StringTable.StringTable.GetString(26110));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26116), StringTable.StringTable.GetString(26156));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26174), StringTable.StringTable.GetString(26222));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26236), StringTable.StringTable.GetString(26290));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26304), StringTable.StringTable.GetString(26338));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26350), StringTable.StringTable.GetString(26378));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26392), StringTable.StringTable.GetString(26424));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26436), StringTable.StringTable.GetString(26446));
            XmlHelper.AddElement(element17, StringTable.StringTable.GetString(26460), StringTable.StringTable.GetString(26514));
            // Same cell walk as the ipsi side, with ear 0 and rows placed under the contra
            // section.
            foreach (string freqKey in this.contraFreqList)
            {
                foreach (int level in this.contraIntensityList)
                {
                    int contra = 0;
                    freqString = "CXXX";
                    int freq = 0;
                    if (freqKey.Substring(freqKey.Length - 1, 1) == "T")
                    {
                        contra = 1;
                        freqString = "CIXX";
                        freq = Convert.ToInt16(freqKey.Substring(0, freqKey.Length - 1));
                    }
                    else
                    {
                        freq = Convert.ToInt16(freqKey);
                    }
                    XmlElement element10 = XmlHelper.AddElement(element13, "gridReflex");
                    ReflexData reflexForFreqInt = this.GetReflexForFreqInt(freq, level, 0, contra);
                    if (reflexForFreqInt != null)
                    {
                        reflexForFreqInt.SaveToXML(element10, this.GetIndex(freq, 0, contra), this.GetIntensityIndex(level, 0));
                    }
                    else
                    {
                        this.PutData(element10, 0, freq, level, this.GetIntensityIndex(level, 0), this.GetIndex(freq, 0, contra), freqString);
                    }
                }
            }
            int contraColCount = this.contraFreqList.Count;
            int contraRowCount = this.contraIntensityList.Count;
            // Mirror of the ipsi fallback: borrow the ipsi shape with ear 0, or write a single
            // placeholder row with counts of 1.
            if ((this.contraIntensityList.Count == 0) || (this.contraFreqList.Count == 0))
            {
                if ((this.ipsiFreqList.Count > 0) && (this.ipsiIntensityList.Count > 0))
                {
                    this.MakeTable(0, this.ipsiFreqList, this.ipsiIntensityList, element13);
                    contraColCount = this.ipsiFreqList.Count;
                    contraRowCount = this.ipsiIntensityList.Count;
                }
                else
                {
                    XmlElement element11 = XmlHelper.AddElement(element13, "gridReflex");
                    this.PutData(element11, 0, 500, 100, 0, 0, "T");
                    contraColCount = 1;
                    contraRowCount = 1;
                }
            }
            XmlElement element12 = XmlHelper.AddElement(element13, "TableListContra");
            XmlHelper.AddElement(element12, StringTable.StringTable.GetString(26638), StringTable.StringTable.GetString(26656));
            XmlHelper.AddElement(element12, "ColContra", contraColCount.ToString());
            XmlHelper.AddElement(element12, "RowContra", contraRowCount.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(XmlElement parent)
        {
            // Writes nothing unless some record has points; otherwise wraps the whole SaveToXML
            // output in a new gridReflex element under parent.
            if (this.HasData())
            {
                XmlElement element = XmlHelper.AddElement(parent, "gridReflex");
                this.SaveToXML(element);
            }
        }
    }
}

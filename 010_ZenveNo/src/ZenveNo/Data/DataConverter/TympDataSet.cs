using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// The tympanograms of a session, for one group of probe tones (226 Hz or the higher ones).
    /// </summary>
    public class TympDataSet
    {
        private List<TympData> tympDataList;

        public TympDataSet()
        {
            tympDataList = new List<TympData>();
        }

        /// <summary>
        /// Adds a new, empty tympanogram for the ear and probe tone; the caller fills it.
        /// </summary>
        public TympData AddTympMeasurement(int ear, int probeToneFrequency)
        {
            TympData data = new TympData();
            data.Ear = ear;
            data.ProbeToneFrequency = probeToneFrequency;
            tympDataList.Add(data);
            return data;
        }

        public void AddTympMeasurement(TympData data)
        {
            tympDataList.Add(data);
        }

        public int Count()
        {
            return tympDataList.Count;
        }

        public TympData GetTympMeasurement(int index)
        {
            return tympDataList[index];
        }

        public void Clear()
        {
            tympDataList.Clear();
        }

        /// <summary>
        /// True when any tympanogram has curve points.
        /// </summary>
        public bool HasData()
        {
            foreach (TympData data in tympDataList)
            {
                if (data.TympPoints.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One TYMP_SINGLE element per tympanogram with curve points. Volumes and compliances are
        /// written in ml. With compensate, the ear canal volume is taken off every curve point
        /// (MT10 v2 curves hold it).
        /// </summary>
        private void SaveToXML(XmlElement parent, bool compensate)
        {
            foreach (TympData data in tympDataList)
            {
                if (data.TympPoints.Count == 0)
                {
                    continue;
                }
                XmlElement single = XmlHelper.AddElement(parent, "TYMP_SINGLE");
                XmlHelper.AddElement(single, "EAR", (data.Ear == (int)eEar.Left) ? "LINKS" : "RECHTS");
                XmlHelper.AddElement(single, "PROBE_TONE", XmlConvert.ToString(data.ProbeToneFrequency));
                XmlHelper.AddElement(single, "VOLUME", XmlConvert.ToString(data.Volume / 1000.0));
                XmlHelper.AddElement(single, "COMPLIANCE", XmlConvert.ToString(data.Compliance / 1000.0));
                XmlHelper.AddElement(single, "PRESSURE", XmlConvert.ToString(data.Pressure));
                XmlHelper.AddElement(single, "GRADIENT", XmlConvert.ToString(data.Gradient));
                XmlHelper.AddElement(single, "GRADIENT_UNIT", ((eGradientType)data.GradientUnit).ToString());

                XmlElement dataSeq = XmlHelper.AddElement(single, "DATA_SEQUENCE");
                double offset = compensate ? data.Volume : 0;
                foreach (TympPoint point in data.TympPoints)
                {
                    XmlElement dataRow = XmlHelper.AddElement(dataSeq, "DATA_ROW");
                    XmlHelper.AddElement(dataRow, "PRESSURE", XmlConvert.ToString(point.Pressure));
                    XmlHelper.AddElement(dataRow, "COMPLIANCE", XmlConvert.ToString((point.Compliance - offset) / 1000.0));
                }
            }
        }

        public void SaveToXML(XmlElement parent)
        {
            SaveToXML(parent, false);
        }

        /// <summary>
        /// Appends the tympanograms under a TympData element of parent, only when there is data.
        /// </summary>
        public void Load(XmlElement parent, bool isMT10v2)
        {
            if (!HasData())
            {
                return;
            }
            XmlElement element = XmlHelper.AddElement(parent, "TympData");
            SaveToXML(element, isMT10v2);
        }
    }
}

/*
 * Groups six measurement sets, two of them tympanometry sets, and hands them all to XML together.
 * CreateSessionFromData with an element passes that element to each set's Load in a fixed order.
 * The parameterless overload builds a new MT11_DETAIL document with session, standard, date and
 * operator header elements, then lets each set that has data save itself under its own section.
 */
using System;
using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter
{
    public class ImpedanceDataManager
    {
        /// <summary>
        /// These are public fields that Split226AndHigh replaces, so a reference taken to
        /// tympDataSet226 before a split still points to the old, unsplit set.
        /// </summary>
        public TympDataSet tympDataSet226;
        public TympDataSet tympDataSetHigh;
        public ReflexDataSet reflexDataSet;
        public Etf1DataSet etf1DataSet;
        public Etf2DataSet etf2DataSet;
        public DecayDataSet decayDataSet;

        public ImpedanceDataManager()
        {
            tympDataSet226 = new TympDataSet();
            tympDataSetHigh = new TympDataSet();
            reflexDataSet = new ReflexDataSet();
            etf1DataSet = new Etf1DataSet();
            etf2DataSet = new Etf2DataSet();
            decayDataSet = new DecayDataSet();
        }

        public void ClearAll()
        {
            tympDataSet226.Clear();
            tympDataSetHigh.Clear();
            reflexDataSet.Clear();
            etf1DataSet.Clear();
            etf2DataSet.Clear();
            decayDataSet.Clear();
        }

        /// <summary>
        /// Every measurement whose ProbeToneFrequency is not 226 is appended to tympDataSetHigh,
        /// which keeps what it already held; the rest go into a new set that replaces
        /// tympDataSet226. For example, frequencies 226, 1000, 226 leave two in the 226 set and add
        /// one to the high set.
        /// </summary>
        public void Split226AndHigh()
        {
            TympDataSet oldData = new TympDataSet();
            for (int i = 0; i < tympDataSet226.Count(); ++i)
            {
                TympData curData = tympDataSet226.GetTympMeasurement(i);
                if (curData.ProbeToneFrequency != 226)
                    tympDataSetHigh.AddTympMeasurement(curData);
                else
                    oldData.AddTympMeasurement(curData);
            }
            tympDataSet226 = oldData;
        }

        /// <summary>
        /// Calls Load on each set with the same parent in this order; isMT10v2 reaches only
        /// tympDataSet226, and tympDataSetHigh always gets false.
        /// </summary>
        public void CreateSessionFromData(XmlElement parent, bool isMT10v2 = false)
        {
            tympDataSet226.Load(parent, isMT10v2);
            tympDataSetHigh.Load(parent, false);
            reflexDataSet.Load(parent);
            etf1DataSet.Load(parent);
            etf2DataSet.Load(parent);
            decayDataSet.Load(parent);
        }

        public XmlDocument CreateSessionFromData()
        {
            // messung
            XmlDocument xmlDoc = XmlHelper.CreateDocument("MT11_DETAIL", "GB_MT11_DETAIL_EXPORT", MT11.MT11XmlExport.VersionNumber);

            
            XmlElement testResults = XmlHelper.AddElement(xmlDoc.DocumentElement, "TEST_RESULTS");

            XmlElement elSession = XmlHelper.AddElement(testResults, "MT11_SESSION", "");
            elSession.SetAttribute("COMPLETED","TRUE");

            XmlHelper.AddElement(testResults, "TEST_STANDARD", "IEC_60645_5_2004");
            XmlElement elDateTime = XmlHelper.AddElement(testResults, "DATE_TIME", "");
            elDateTime.SetAttribute("TIMEZONE", "Europe/Berlin");

            XmlElement elOper = XmlHelper.AddElement(testResults, "OPERATOR_NAME");
            XmlHelper.AddElement(elOper, "FIRST", "");
            XmlElement elOperName = XmlHelper.AddElement(elOper, "NAME");
            XmlHelper.AddElement(elOperName, "LAST", "");
            XmlHelper.AddElement(elOperName, "INITIALS", "");
            XmlHelper.AddElement(elOperName, "MIDDLE", "");

            // Each section is added only when its set reports data, so an empty session yields
            // TEST_RESULTS with just the header elements; the two tympanometry sets write separate
            // TYMP elements.
            if (tympDataSet226.HasData())
            {
                XmlElement xmlTymp = XmlHelper.AddElement(testResults, "TYMP");
                tympDataSet226.SaveToXML(xmlTymp);
            }
            if (tympDataSetHigh.HasData())
            {
                XmlElement xmlTymp = XmlHelper.AddElement(testResults, "TYMP");
                tympDataSetHigh.SaveToXML(xmlTymp);
            }
            if (reflexDataSet.HasData())
            {
                XmlElement xmlRef = XmlHelper.AddElement(testResults, "REF");
                reflexDataSet.SaveToXML(xmlRef);
            }
            if (etf1DataSet.HasData())
            {
                XmlElement xmlEtf1 = XmlHelper.AddElement(testResults, "ETF1");
                etf1DataSet.SaveToXML(xmlEtf1);
            }
            if (etf2DataSet.HasData())
            {
                XmlElement xmlEtf2 = XmlHelper.AddElement(testResults, "ETF2");
                etf2DataSet.SaveToXML(xmlEtf2);
            }
            if (decayDataSet.HasData())
            {
                XmlElement xmlDecay = XmlHelper.AddElement(testResults, "DECAY");
                decayDataSet.SaveToXML(xmlDecay);
            }
            return xmlDoc;
        }

    }
}

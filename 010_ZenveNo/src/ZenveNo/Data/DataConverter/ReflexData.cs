/*
 * Holds one reflex measurement and its time-ordered sample points, and writes them as child
 * elements under an XML element the caller supplies. SaveToXML builds the output, using
 * FrequencyToString for frequency text and walking ReflexPoints until their times stop increasing.
 */
using System;
using System.Xml;
using ZenveNo.XmlTools;
using System.Collections.Generic;

namespace ZenveNo.Data.DataConverter
{
    public class ReflexData
    {
        public int Testid;
        public int Ear;
        public int Frequency;
        public int Pressure;
        public int Type;
        public int Contra;
        public int Level;
        public int OnTime;
        public int OffTime;
        public int DecayLevel;
        public List<ReflexPoint> ReflexPoints;
        public bool ReflexDetected;


        /// <summary>
        /// The list is created here so SaveToXML can read ReflexPoints.Count without a null check.
        /// </summary>
        public ReflexData()
        {
            ReflexPoints = new List<ReflexPoint>();
            DecayLevel = 32700;
        }

        /// <summary>
        /// Two records share a row when both Frequency and Contra match, and all other fields are
        /// ignored. For example, 500 Hz contra readings from the left and right ears count as the
        /// same row.
        /// </summary>
        public bool IsInTheSameRow(ReflexData rdata)
        {
            if (Frequency != rdata.Frequency)
                return false;
            if (Contra != rdata.Contra)
                return false;

            return true;
        }

        /// <summary>
        /// Looks Frequency up in a fixed table of codes. Values 0, 1 and 2 have their own entries,
        /// and any value not listed, including 226, gives -1.
        /// </summary>
        public int GetFrequencyEnumNumber()
        {
            switch (Frequency)
            {
                case 125: return 22;
                case 250: return 0;
                case 500: return 1;
                case 750: return 20;
                case 1000: return 2;
                case 1500: return 21;
                case 2000: return 3;
                case 3000: return 4;
                case 4000: return 5;
                case 5000: return 6;
                case 8000: return 7;
                case 0: return 16;
                case 1: return 18;
                case 2: return 17;
                default: return -1;
            }
        }
        /// <summary>
        /// Frequencies of 1000 and above are written in kHz, so 1500 gives "1.5 kHz". Codes 0, 1
        /// and 2 give 250, 214 and 230 Hz, and unknown values give an empty string.
        /// </summary>
        public static String FrequencyToString(int freq)
        {
            switch (freq)
            {
                case 125: return "125 Hz";
                case 226: return "226 Hz";
                case 250: return "250 Hz";
                case 500: return "500 Hz";
                case 750: return "750 Hz";
                case 1000: return "1 kHz";
                case 1500: return "1.5 kHz";
                case 2000: return "2 kHz";
                case 3000: return "3 kHz";
                case 4000: return "4 kHz";
                case 5000: return "5 kHz";
                case 8000: return "8 kHz";
                case 0: return "250 Hz";
                case 1: return "214 Hz";
                case 2: return "230 Hz";
								default: return "";
            }
        }
        public void SaveToXML(XmlElement measuredElem, int row, int col)
        {
            XmlHelper.AddElement(measuredElem, "AcImpTestResult", "");
            string sEar = "R";
            // Ear 0 is written as "L", and every other value, not only 1, becomes "R".
            if (Ear == 0)
                sEar = "L";
            XmlHelper.AddElement(measuredElem, "Ear", sEar);

            XmlHelper.AddElement(measuredElem, "Row", row.ToString());
            XmlHelper.AddElement(measuredElem, "Col", col.ToString());

            XmlHelper.AddElement(measuredElem, "level", Level.ToString());
            XmlHelper.AddElement(measuredElem, "Pressure", Pressure.ToString());

            XmlHelper.AddElement(measuredElem, "Frequency", FrequencyToString(Frequency));

            // Any nonzero Contra value is written as "1".
            if (Contra == 0)
                XmlHelper.AddElement(measuredElem, "Contra", "0");
            else
                XmlHelper.AddElement(measuredElem, "Contra", "1");

            ReflexData.FrequencyToString(226);
            // Contra_Freq is always "226 Hz", whatever this record's Frequency is.
            XmlHelper.AddElement(measuredElem, "Contra_Freq", ReflexData.FrequencyToString(226));
            // bool.ToString gives "True" or "False", so lowering it yields the XML forms "true"
            // and "false".
            XmlHelper.AddElement(measuredElem, "ReflexDetected", ReflexDetected.ToString().ToLower());
            XmlHelper.AddElement(measuredElem, "OnTime", OnTime.ToString());

            XmlElement rPointsElem = XmlHelper.AddElement(measuredElem, "ReflexPoints");
            // prev starts at the first point, so the first pass compares that point with itself
            // and always passes. An empty list never enters the loop, so a null prev is never
            // read.
            ReflexPoint prev = null;
            if (ReflexPoints.Count > 0)
                prev = ReflexPoints[0];
            foreach (ReflexPoint rp in ReflexPoints)
            {
                // Output stops at the first point earlier than the one before it. For example,
                // times 0, 10, 20, 5, 30 write only 0, 10 and 20.
                if (rp.Time < prev.Time)
                    break;
                XmlElement elem = XmlHelper.AddElement(rPointsElem, "RPoint");
                XmlHelper.AddElement(elem, "Time", XmlConvert.ToString(rp.Time));
                // Compliance is held in thousandths, so dividing as a double turns 1250 into 1.25.
                XmlHelper.AddElement(elem, "Compliance", XmlConvert.ToString((double)rp.Compliance / 1000));

                prev = rp;
            }
        }
    }
}

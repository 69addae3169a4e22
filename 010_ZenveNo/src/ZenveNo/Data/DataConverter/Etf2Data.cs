/*
 * Holds one ETF2 pressure curve plus up to three open and close reference values, and writes them
 * to XML. SaveToXML writes every point, then runs PseudoEtfEvaluation. That pass scans the curve
 * for pressure jumps and stores each opening and closing time it finds in two private arrays,
 * which are written next to the matching Open and Close fields. A field left at 32700 keeps its
 * entry out of the XML, and an Open field at 32700 also ends the scan at that index.
 */
using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// die messwerte einer einzigen ETF2 Messung
    /// </summary>
    public class Etf2Data
    {
        // 0 = left
        public int Ear;
        
        /// <summary>
        /// gibt den genauen zeitabstand zwischen zwei datenpunkten in millisekunden an
        /// </summary>
        public int Timebase;

        /// <summary>
        /// Read by index 0 to 2 through GetEtfOpenById and GetEtfCloseById.
        /// </summary>
        public int Open1;
        public int Close1;
        public int Open2;
        public int Close2;
        public int Open3;
        public int Close3;

        /// <summary>
        /// Detection times by event index; an index the scan never reaches keeps 32700, and that
        /// value is written as the detect time.
        /// </summary>
        private int[] measuredOpenEtf = new int[3] { 32700, 32700, 32700 };
        private int[] measuredCloseEtf = new int[3] { 32700, 32700, 32700 };


        public List<Etf2Point> Etf2Points;

        public Etf2Data()
        {
            Ear = -10;

            Etf2Points = new List<Etf2Point>();
            Open1 = 32700;
            Open2 = 32700;
            Open3 = 32700;
            Close1 = 32700;
            Close2 = 32700;
            Close3 = 32700;
        }
        /// <summary>
        /// Walks the curve once, alternating between looking for an opening and a closing, for at
        /// most three events. Returns at once if Etf2Points is empty.
        /// </summary>
        private void PseudoEtfEvaluation() // extreme vereinfachung der etf2 auswertung im mt11
        {
            int currentEtf = 0;
            bool findOpen = true;
            if (Etf2Points.Count == 0)
                return;
            // The sign of the first pressure sets both checks for the whole curve: from 0 or
            // above, a fall opens and a rise closes; from below 0, the reverse.
            bool startsBelowZero = Etf2Points[0].Pressure < 0;

            int currentOpEtf = GetEtfOpenById(currentEtf);
            int currentClEtf = GetEtfCloseById(currentEtf);

            // The bound Count - 2 keeps i + 1 in range; with two points or fewer the loop never
            // runs and the arrays stay untouched.
            for (int i = 0; i < (Etf2Points.Count - 2); ++i)
            {
                // After the third closing currentEtf is 3; without this break a further opening
                // would index measuredOpenEtf at 3 and throw.
                if (currentEtf > 2)
                    break;

                // For example, with Open2 at 32700 only index 0 can be filled.
                if (currentOpEtf == 32700)
                    return;

                if (findOpen)
                {
                    if (CheckOpenCondition(i, startsBelowZero))
                    {
                        // The time of point i, before the jump, is stored; closings below do the
                        // same.
                        measuredOpenEtf[currentEtf] = Etf2Points[i].Time;
                        findOpen = false;
                        currentClEtf = GetEtfCloseById(currentEtf);
                    }
                }
                else
                {
                    if (CheckNextCondition(i, startsBelowZero))
                    {
                        measuredCloseEtf[currentEtf] = Etf2Points[i].Time;
                        // An opening with no later closing leaves its close time at 32700.
                        currentEtf++;
                        findOpen = true;
                        currentOpEtf = GetEtfOpenById(currentEtf);
                    }
                }
            }
        }

        private int GetMaxAmmount(int startIndex, int pressure, bool isPositive)
        {
            int returner = 0;
            int maxPressure = 0;

            for (int i = startIndex; i < Etf2Points.Count; ++i)
            {
                if (Etf2Points[i].Pressure > maxPressure)
                {
                    maxPressure = Etf2Points[i].Pressure;
                    returner = i;
                }

                if (!isPositive && Etf2Points[i].Pressure > pressure)
                    return i;

                if (isPositive && Etf2Points[i].Pressure < pressure)
                    return i;
            }

            return returner;
        }

        /// <summary>
        /// With a start at or above 0, the pressure from i to i + 1 must fall by more than 5: 100
        /// to 94 passes and 100 to 95 fails. Below 0 it must rise by more than 5.
        /// </summary>
        private bool CheckOpenCondition(int i, bool startsBelowZero)
        {
            const int pointsUntilCheck = 1;
            const int deltaPressureOffsetCheck = 5;

            if (i >= (Etf2Points.Count - pointsUntilCheck))
                return false;

            for (int k = 0; k < pointsUntilCheck; ++k)
            {
                int currentDeltaP = Etf2Points[i+k].Pressure - Etf2Points[i+k+1].Pressure;
                if (!startsBelowZero && currentDeltaP <= deltaPressureOffsetCheck)
                    return false;
                if (startsBelowZero && currentDeltaP >= -deltaPressureOffsetCheck)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// The difference is taken the other way, with a threshold of 1: from 0 or above the
        /// pressure must rise by more than 1, so 90 to 92 passes and 90 to 91 fails. From below 0
        /// it must fall by more than 1.
        /// </summary>
        private bool CheckNextCondition(int i, bool startsBelowZero)
        {
            const int pointsUntilCheck = 1;
            const int deltaPressureOffsetCheck = 1;

            if (i >= (Etf2Points.Count - pointsUntilCheck))
                return false;

            for (int k = 0; k < pointsUntilCheck; ++k)
            {
                int currentDeltaP = Etf2Points[i+k+1].Pressure - Etf2Points[i+k].Pressure;
                if (!startsBelowZero && currentDeltaP <= deltaPressureOffsetCheck)
                    return false;
                if (startsBelowZero && currentDeltaP >= -deltaPressureOffsetCheck)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Any index outside 0 to 2 gives -1, which happens only after the third closing;
        /// GetEtfCloseById maps the same way.
        /// </summary>
        private int GetEtfOpenById(int i)
        {
            switch (i)
            {
                case 0:
                    return this.Open1;
                case 1:
                    return this.Open2;
                case 2:
                    return this.Open3;
                default:
                    break;
            }

            return -1;
        }

        private int GetEtfCloseById(int i)
        {
            switch (i)
            {
                case 0:
                    return this.Close1;
                case 1:
                    return this.Close2;
                case 2:
                    return this.Close3;
                default:
                    break;
            }

            return -1;
        }


        /// <summary>
        /// Writes the ear, the sampling rate, an empty PRESSURE/VALUES/VALUE branch and a
        /// DATA_SEQUENCE with one DATA_ROW per point, then ETFS and FOLLOW_UP_ETFS.
        /// </summary>
        public void SaveToXML(XmlElement parent)
        {
            string eartext = "RECHTS";
            if (Ear == 0)
                eartext = "LINKS";

            XmlHelper.AddElement(parent, "EAR", eartext);
            XmlHelper.AddElement(parent, "SAMPLING_RATE", ((int)ZenveNo.Data.DataConverter.DataImportant.EtfSamplingRate).ToString());
            XmlElement parentVal = XmlHelper.AddElement(parent, "PRESSURE");
            XmlElement parentChild = XmlHelper.AddElement(parentVal, "VALUES");
            XmlHelper.AddElement(parentChild, "VALUE");

            XmlElement dataSeq = XmlHelper.AddElement(parent, "DATA_SEQUENCE");

            foreach (Etf2Point e in Etf2Points)
            {
                XmlElement dataRow = XmlHelper.AddElement(dataSeq, "DATA_ROW");
                // For example, a Time of 2500 is written as 2.5.
                XmlHelper.AddElement(dataRow, "TIME", XmlConvert.ToString(e.Time/1000.0));
                XmlHelper.AddElement(dataRow, "DATA", XmlConvert.ToString(e.Pressure));
            }
            // Must run before ETFS is built, since the detect times below come from the arrays it
            // fills.
            PseudoEtfEvaluation();
            XmlElement etfs = XmlHelper.AddElement(dataSeq, "ETFS");

            // ETF entries are added only for Open fields not at 32700, so positions need not match
            // indexes. With Open1 at 32700 and Open2 set, the single ETF holds Open2 with a detect
            // time of 32700, because the scan stopped at index 0.
            if (Open1 != 32700)
            {
                XmlElement etf1 = XmlHelper.AddElement(etfs, "ETF");
                XmlHelper.AddElement(etf1, "OPEN_DETECT_TIME", XmlConvert.ToString(measuredOpenEtf[0]));
                XmlHelper.AddElement(etf1, "OPEN_OVER_TIME", XmlConvert.ToString(this.Open1));
            }

            if (Open2 != 32700)
            {
                XmlElement etf2 = XmlHelper.AddElement(etfs, "ETF");
                XmlHelper.AddElement(etf2, "OPEN_DETECT_TIME", XmlConvert.ToString(measuredOpenEtf[1]));
                XmlHelper.AddElement(etf2, "OPEN_OVER_TIME", XmlConvert.ToString(this.Open2));
            }

            if (Open3 != 32700)
            {
                XmlElement etf3 = XmlHelper.AddElement(etfs, "ETF");
                XmlHelper.AddElement(etf3, "OPEN_DETECT_TIME", XmlConvert.ToString(measuredOpenEtf[2]));
                XmlHelper.AddElement(etf3, "OPEN_OVER_TIME", XmlConvert.ToString(this.Open3));
            }

            XmlElement etfs2 = XmlHelper.AddElement(dataSeq, "FOLLOW_UP_ETFS");

            // Follows the same rule with the Close fields, independently of which ETF entries were
            // written.
            if (Close1 != 32700)
            {
                XmlElement fol1 = XmlHelper.AddElement(etfs2, "FOLLOW_UP_ETF");
                XmlHelper.AddElement(fol1, "CLOSE_DETECT_TIME", XmlConvert.ToString(measuredCloseEtf[0]));
                XmlHelper.AddElement(fol1, "CLOSE_OVER_TIME", XmlConvert.ToString(this.Close1));
            }

            if (Close2 != 32700)
            {
                XmlElement fol2 = XmlHelper.AddElement(etfs2, "FOLLOW_UP_ETF");
                XmlHelper.AddElement(fol2, "CLOSE_DETECT_TIME", XmlConvert.ToString(measuredCloseEtf[1]));
                XmlHelper.AddElement(fol2, "CLOSE_OVER_TIME", XmlConvert.ToString(this.Close2));
            }

            if (Close3 != 32700)
            {
                XmlElement fol3 = XmlHelper.AddElement(etfs2, "FOLLOW_UP_ETF");
                XmlHelper.AddElement(fol3, "CLOSE_DETECT_TIME", XmlConvert.ToString(measuredCloseEtf[2]));
                XmlHelper.AddElement(fol3, "CLOSE_OVER_TIME", XmlConvert.ToString(this.Close3));
            }
        }
    }
}

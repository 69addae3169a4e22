/*
 * Keeps a list of ETF2 measurements and writes them as one PTC result. AddEtf2Measurement creates
 * a measurement, stores it and hands back that same instance for the caller to fill. Load adds a
 * PTC_RESULT element only when some measurement has points. SaveToXML then writes a shared test
 * header with a start pressure and sampling rate derived from the list, followed by one PTC_SINGLE
 * per measurement, each filled by that measurement's own SaveToXML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// verwaltet die etf2messungen
    /// </summary>
    public class Etf2DataSet
    {
        /// <summary>
        /// Kept in insertion order, which fixes the PTC_SINGLE order and makes the first entry the
        /// source of the sampling rate.
        /// </summary>
        private List<Etf2Data> dataList;

        public Etf2DataSet()
        {
            dataList = new List<Etf2Data>();
        }
        /// <summary>
        /// erstellt eine neue etf2 messung und gibt diese zurueck
        /// </summary>
        /// <returns>Etf2</returns>
        public Etf2Data AddEtf2Measurement()
        {
            // The list holds the returned object itself, so points added to it later are still
            // seen by HasData and SaveToXML.
            Etf2Data etf = new Etf2Data();      
            dataList.Add(etf);
            return etf;
        }

        public void Clear()
        {
            dataList.Clear();
        }

        /// <summary>
        /// True as soon as any measurement holds at least one point. Measurements with no points
        /// are skipped by StartPressure.
        /// </summary>
        public bool HasData()
        {
            foreach (Etf2Data etf in dataList)
            {
                if (etf.Etf2Points.Count > 0)
                    return true;
            }

            return false;
        }

        private int Time
        {
            get
            {
                // Only the first measurement's Timebase is used, even if the others differ; an
                // empty list yields 40.
                if (dataList.Count > 0)
                    return dataList[0].Timebase;
                else
                    return 40;
            }
        }
        /// <summary>
        /// Rounds the strongest start pressure up in magnitude to a 50 step, e.g. 130 gives 150 and
        /// -260 gives -300. A positive start takes priority over a negative one. Above 250 the
        /// result is capped at 300, and below -300 it jumps to -600. Measurements without points
        /// are skipped. A set whose points all start at 0 throws here.
        /// </summary>
        private int StartPressure
        {
            get
            {
                int positiveStartPressure = 0;
                int negativeStartPressure = 0;
                foreach (Etf2Data etf in dataList)
                {
                    if (etf.Etf2Points.Count == 0)
                        continue;
                    // Only each measurement's first point counts, and a first pressure of 0 raises
                    // neither value.
                    if (etf.Etf2Points[0].Pressure > positiveStartPressure)
                    {
                        positiveStartPressure = etf.Etf2Points[0].Pressure;
                    }
                    if (etf.Etf2Points[0].Pressure < negativeStartPressure)
                    {
                        negativeStartPressure = etf.Etf2Points[0].Pressure;
                    }
                }

                if (positiveStartPressure > 0)
                {
                    // A boundary belongs to the lower step: exactly 100 gives 100, and 101 gives
                    // 150.
                    if (positiveStartPressure <= 50)
                        return 50;
                    else if (positiveStartPressure > 50 && positiveStartPressure <= 100)
                        return 100;
                    else if (positiveStartPressure > 100 && positiveStartPressure <= 150)
                        return 150;
                    else if (positiveStartPressure > 150 && positiveStartPressure <= 200)
                        return 200;
                    else if (positiveStartPressure > 200 && positiveStartPressure <= 250)
                        return 250;
                    else
                        return 300;
                }
                else if (negativeStartPressure < 0)
                {
                    // Likewise, -100 stays -100 and -101 gives -150.
                    if (negativeStartPressure >= -50)
                        return -50;
                    else if (negativeStartPressure < -50 && negativeStartPressure >= -100)
                        return -100;
                    else if (negativeStartPressure < -100 && negativeStartPressure >= -150)
                        return -150;
                    else if (negativeStartPressure < -150 && negativeStartPressure >= -200)
                        return -200;
                    else if (negativeStartPressure < -200 && negativeStartPressure >= -250)
                        return -250;
                    else if (negativeStartPressure < -250 && negativeStartPressure >= -300)
                        return -300;
                    else
                        return -600;
                }
                else
                    throw new Exception("ETF 2 Daten sind kaputt, Messung iwie missglueckt ;(");
            }
        }
        
        /// <summary>
        /// Builds DATA_HEAD/EAR_DATA, TEST_TYPE and TEST directly under parent; TEST carries
        /// START_TYPE_DETAIL with the computed values and an EVALUATION_RES branch whose leaves are
        /// empty strings.
        /// </summary>
        public void SaveToXML(XmlElement parent)
        {
            XmlElement elDataHead = XmlHelper.AddElement(parent, "DATA_HEAD");
            XmlElement elEarData = XmlHelper.AddElement(elDataHead, "EAR_DATA");
            XmlHelper.AddElement(parent, "TEST_TYPE", "PTC");
            XmlElement elTest = XmlHelper.AddElement(parent, "TEST");
            XmlElement elTestDetail = XmlHelper.AddElement(elTest, "TEST_DETAIL");
            XmlElement starttypedetail = XmlHelper.AddElement(elTestDetail, "START_TYPE_DETAIL");
            // StartPressure is read before any PTC_SINGLE is written, so its exception leaves
            // parent with a partly built header and no measurement data.
            XmlHelper.AddElement(starttypedetail, "START_PRESSURE", this.StartPressure.ToString());
            XmlHelper.AddElement(starttypedetail, "SAMPLING_RATE", this.Time.ToString());
            XmlHelper.AddElement(starttypedetail, "CURRENT_TYPE", "");
            XmlElement evaluationRes = XmlHelper.AddElement(starttypedetail, "EVALUATION_RES");
            XmlHelper.AddElement(evaluationRes, "FORWARD_SEQ", "");
            XmlElement auxdata = XmlHelper.AddElement(evaluationRes, "AUXSDATA");
            XmlElement auxtemp = XmlHelper.AddElement(auxdata, "AVAILABLE_TEMPERATURE");
            XmlElement tempdetail = XmlHelper.AddElement(auxtemp, "TEMP_DETAIL");
            XmlHelper.AddElement(tempdetail, "INT_TEMP", "");
            XmlHelper.AddElement(tempdetail, "EXT_TEMP", "");
            // Clone copies the whole TEST subtree, so it must come after the lines above. The copy
            // under EAR_DATA does not change if elTest is edited later, and the original stays
            // under parent too.
            elEarData.AppendChild(elTest.Clone());

            // Measurements without points still get a PTC_SINGLE, with a DATA_SEQUENCE that has no
            // rows.
            foreach (Etf2Data etf2 in dataList)
            {
                XmlElement elEFTup = XmlHelper.AddElement(elEarData, "PTC_SINGLE");
                etf2.SaveToXML(elEFTup);
            }
        }

        public void Load(XmlElement parent)
        {
            // Without any point nothing is added, not even PTC_RESULT; this also keeps
            // StartPressure from seeing a list with no points at all.
            if (!this.HasData())
                return;

            XmlElement elEtf2Res = XmlHelper.AddElement(parent, "PTC_RESULT");

            this.SaveToXML(elEtf2Res);
        }
    }
}

/*
 * Parses audiometry session XML into in-memory objects. SessionData.LoadSession finds each
 * ToneAudiogram, SpeechAudiogram, Weber, SISI and LevelOfMaskingDynamic element anywhere in the
 * document and builds one container for each. Each container's LoadPoints then reads that
 * element's direct Point children into point objects. All XPath matching uses local-name(), so
 * namespaces and prefixes are ignored. The Weber, SISI and MLD point readers catch their own parse
 * errors and return false, and the container skips that point, while the LoadPoints methods shown
 * here return true whenever they finish.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Holds one tone audiogram: the measuring conditions from the base class plus the points read
    /// from its Point children, in document order.
    /// </summary>
    public class ToneAudiogram : MeasuringConditionsTone
    {
        /// <summary>
        /// Filled only by LoadPoints; Curve exposes this same list, so callers can change it.
        /// </summary>
        private List<TonePoint> c_curve;

        public List<TonePoint> Curve
        {
            get { return c_curve; }
        }

        /// <summary>
        /// Reads the base-class conditions from the same node first and ignores that call's result,
        /// then appends every Point child that TonePoint.LoadFromXmlNode accepts. It always returns
        /// true, so rejected points only shorten the curve, and calling it twice on one object
        /// doubles the curve.
        /// </summary>
        internal bool LoadPoints(XmlNode p_s_node)
        {
            base.LoadFromXML(p_s_node);

            // The * step selects only direct element children, so Point elements nested deeper are
            // not read.
            XmlNodeList ll_s_nodes = p_s_node.SelectNodes("*[local-name() = 'Point']");

            foreach (XmlNode ltl_s_node in ll_s_nodes)
            {
                TonePoint ltp_point = new TonePoint();

                if (ltp_point.LoadFromXmlNode(ltl_s_node))
                {
                    c_curve.Add(ltp_point);
                }
            }

            return true;
        }

        /// <summary>
        /// Joins the header, the base-class text and the text of each point in curve order.
        /// </summary>
        public override string ToString()
        {
            string ls_result = "*** Tone Audiograms ***" + Environment.NewLine;

            ls_result += base.ToString();

            foreach (TonePoint ltp_point in c_curve)
            {
                ls_result += ltp_point.ToString();
            }

            return ls_result;
        }

        /// <summary>
        /// Creates the empty curve before any load, since LoadPoints adds to it without a null
        /// check.
        /// </summary>
        public ToneAudiogram()
            : base()
        {
            c_curve = new List<TonePoint>();
        }
    }


    public class SpeechAudiogram : MeasuringConditionsSpeech
    {
        private List<SpeechPoint> c_curve;

        public List<SpeechPoint> Curve
        {
            get { return c_curve; }
        }

        /// <summary>
        /// Mirrors ToneAudiogram.LoadPoints but passes each point to
        /// SpeechPoint.LoadFromXmlElement.
        /// </summary>
        internal bool LoadPoints(XmlNode p_s_node)
        {
            base.LoadFromXML(p_s_node);

            // Because the * step yields only elements, the XmlElement cast in the loop below
            // cannot fail.
            XmlNodeList ll_s_nodes = p_s_node.SelectNodes("*[local-name() = 'Point']");

            foreach (XmlElement ltl_s_node in ll_s_nodes)
            {
                SpeechPoint ltp_point = new SpeechPoint();

                if (ltp_point.LoadFromXmlElement(ltl_s_node))
                {
                    c_curve.Add(ltp_point);
                }
            }

            return true;
        }

        public override string ToString()
        {
            string ls_result = "*** Speech Audiogram ***" + Environment.NewLine;

            ls_result += base.ToString();

            foreach (SpeechPoint ltp_point in c_curve)
            {
                ls_result += ltp_point.ToString();
            }

            return ls_result;
        }

        public SpeechAudiogram()
            : base()
        {
            c_curve = new List<SpeechPoint>();
        }
    }

    /// <summary>
    /// One Weber test point; Frequency and Intensity hold int.MinValue when the XML gave -32767.
    /// </summary>
    public class WeberPoint
    {
        private IaXml1WeberSideEnum c_side;
        private int c_frequency;
        private int c_intensity;

        public IaXml1WeberSideEnum Side
        {
            get { return c_side; }
            set { c_side = value; }
        }
        public int Frequency
        {
            get
            {
                return c_frequency;
            }
            set
            {
                c_frequency = value;
            }
        }
        public int Intensity
        {
            get
            {
                return c_intensity;
            }
            set
            {
                c_intensity = value;
            }
        }

        /// <summary>
        /// Walks all child nodes by local name and ignores unknown ones; a repeated child
        /// overwrites the earlier value, and an absent child leaves its field at the default. A
        /// non-integer Frequency or Intensity, or Side text that is not an IaXml1WeberSideEnum
        /// name, throws inside the try, and the method returns false, as it does for a null node.
        /// </summary>
        internal bool ReadXml(XmlNode p_s_node)
        {
            try
            {
                if (p_s_node != null)
                {
                    foreach (XmlNode node in p_s_node.ChildNodes)
                    {
                        switch (node.LocalName)
                        {
                            case "Frequency":
                                c_frequency = int.Parse(node.InnerXml);
                                // For example, the text "-32767" stores int.MinValue, while "500"
                                // stores 500.
                                c_frequency = (c_frequency == -32767 ? int.MinValue : c_frequency);
                                break;
                            case "Intensity":
                                c_intensity = int.Parse(node.InnerXml);
                                c_intensity = (c_intensity == -32767 ? int.MinValue : c_intensity);
                                break;
                            case "Side":
                                // Enum.Parse here is case-sensitive and also accepts numeric text.
                                c_side = (IaXml1WeberSideEnum)Enum.Parse(typeof(IaXml1WeberSideEnum), node.InnerXml);
                                break;
                        }
                    }

                    return true;
                }
            }
            catch { }
            return false;
        }
    }

    /// <summary>
    /// A Weber result is itself the list of its points; LoadPoints appends each Point child that
    /// WeberPoint.ReadXml accepts and always returns true.
    /// </summary>
    public class Weber : List<WeberPoint>
    {
        internal bool LoadPoints(XmlNode p_s_node)
        {
            XmlNodeList ll_s_nodes = p_s_node.SelectNodes("*[local-name() = 'Point']");

            foreach (XmlNode ltl_s_node in ll_s_nodes)
            {
                WeberPoint ltp_point = new WeberPoint();

                if (ltp_point.ReadXml(ltl_s_node))
                {
                    this.Add(ltp_point);
                }
            }

            return true;
        }
    }

    /// <summary>
    /// One SISI point: a frequency and a percentage score, both taken from attributes.
    /// </summary>
    public class SISIPoint
    {
        private int c_frequency;
        private int c_scorepct;
        public int Frequency
        {
            get
            {
                return c_frequency;
            }
            set
            {
                c_frequency = value;
            }
        }
        public int ScorePct
        {
            get
            {
                return c_scorepct;
            }
            set
            {
                c_scorepct = value;
            }
        }

        /// <summary>
        /// Reads the Hz and ScorePct attributes rather than child elements. A missing attribute
        /// makes GetNamedItem return null, the InnerXml access then throws, and the catch turns
        /// that into false, as it does for non-integer text. Unlike the other point readers, -32767
        /// is kept as it is.
        /// </summary>
        internal bool ReadXml(XmlNode p_s_node)
        {
            try
            {
                if (p_s_node != null)
                {
                    this.Frequency = int.Parse(p_s_node.Attributes.GetNamedItem("Hz").InnerXml);
                    this.ScorePct = int.Parse(p_s_node.Attributes.GetNamedItem("ScorePct").InnerXml);

                    return true;
                }
            }
            catch { }
            return false;
        }
    }

    /// <summary>
    /// A SISI result is the list of points for the side named in the element's Side attribute.
    /// </summary>
    public class SISI : List<SISIPoint>
    {
        private IaXml1SideEnum c_side;
        public IaXml1SideEnum Side
        {
            get { return c_side; }
            set { c_side = value; }
        }

        internal bool LoadPoints(XmlNode p_s_node)
        {
            // This parse is outside any try: a missing Side attribute or an unknown side name
            // throws out of LoadPoints and LoadSession before any points are read.
            c_side = (IaXml1SideEnum)Enum.Parse(typeof(IaXml1SideEnum), p_s_node.Attributes.GetNamedItem("Side").InnerXml);

            XmlNodeList ll_s_nodes = p_s_node.SelectNodes("*[local-name() = 'Point']");

            foreach (XmlNode ltl_s_node in ll_s_nodes)
            {
                SISIPoint ltp_point = new SISIPoint();

                if (ltp_point.ReadXml(ltl_s_node))
                {
                    this.Add(ltp_point);
                }
            }

            return true;
        }
    }

    /// <summary>
    /// One point of a masking-level test, read from the Frequency, S01, SPI1 and NPI1 children.
    /// </summary>
    public class MLDPoint
    {
        private int c_frequency;
        private int c_s01;
        private int c_spi1;
        private int c_npi1;
        public int Frequency
        {
            get
            {
                return c_frequency;
            }
            set
            {
                c_frequency = value;
            }
        }
        public int SignalInPhaseLevel
        {
            get
            {
                return c_s01;
            }
            set
            {
                c_s01 = value;
            }
        }
        public int SignalOutOfPhaseLevel
        {
            get
            {
                return c_spi1;
            }
            set
            {
                c_spi1 = value;
            }
        }
        public int NoiseOutOfPhaseLevel
        {
            get
            {
                return c_npi1;
            }
            set
            {
                c_npi1 = value;
            }
        }

        /// <summary>
        /// Uses the same scheme as WeberPoint.ReadXml: known children are parsed as integers,
        /// -32767 is stored as int.MinValue, and any parse failure or a null node returns false.
        /// </summary>
        internal bool ReadXml(XmlNode p_s_node)
        {
            try
            {
                if (p_s_node != null)
                {
                    foreach (XmlNode node in p_s_node.ChildNodes)
                    {
                        switch (node.LocalName)
                        {
                            case "Frequency":
                                c_frequency = int.Parse(node.InnerXml);
                                // Reading back through the Frequency property gives the value just
                                // parsed, so this behaves like the other fields.
                                c_frequency = (c_frequency == -32767 ? int.MinValue : Frequency);
                                break;
                            case "S01":
                                c_s01 = int.Parse(node.InnerXml);
                                c_s01 = (c_s01 == -32767 ? int.MinValue : c_s01);
                                break;
                            case "SPI1":
                                c_spi1 = int.Parse(node.InnerXml);
                                c_spi1 = (c_spi1 == -32767 ? int.MinValue : c_spi1);
                                break;
                            case "NPI1":
                                c_npi1 = int.Parse(node.InnerXml);
                                c_npi1 = (c_npi1 == -32767 ? int.MinValue : c_npi1);
                                break;
                        }
                    }

                    return true;
                }
            }
            catch { }
            return false;
        }
    }

    /// <summary>
    /// Built from LevelOfMaskingDynamic elements; LoadPoints keeps only the points whose ReadXml
    /// succeeded and always returns true.
    /// </summary>
    public class MLD : List<MLDPoint>
    {
        internal bool LoadPoints(XmlNode p_s_node)
        {
            XmlNodeList ll_s_nodes = p_s_node.SelectNodes("*[local-name() = 'Point']");

            foreach (XmlNode ltl_s_node in ll_s_nodes)
            {
                MLDPoint lmldp_point = new MLDPoint();

                if (lmldp_point.ReadXml(ltl_s_node))
                {
                    this.Add(lmldp_point);
                }
            }
            return true;
        }
    }


    /// <summary>
    /// Top-level result for one session document. The constructor creates every list and the report
    /// page, so the properties are never null, and LoadSession fills them.
    /// </summary>
    public class SessionData 
    {
        private string c_name;

        private List<ToneAudiogram> c_tone_audiogram_list;
        private List<SpeechAudiogram> c_speech_audiogram_list;
        private List<Weber> c_weber_audiogram_list;
        private List<SISI> c_sisi_audiogram_list;
        private List<MLD> c_mld_audiogram_list;

        /// <summary>
        /// Created once in the constructor and loaded in place by LoadSession rather than replaced.
        /// </summary>
        private ReportPage c_report;

        public string Name
        {
            get { return c_name; }
        }

        public List<ToneAudiogram> ToneAudiogramList
        {
            get { return c_tone_audiogram_list; }
        }

        public List<SpeechAudiogram> SpeechAudiogramList
        {
            get { return c_speech_audiogram_list; }
        }

        public List<Weber> WeberAudiogramList
        {
            get { return c_weber_audiogram_list; }
        }

        public List<SISI> SISIAudiogramList
        {
            get { return c_sisi_audiogram_list; }
        }

        public List<MLD> MLDAudiogramList
        {
            get { return c_mld_audiogram_list; }
        }

        public ReportPage Report
        {
            get { return c_report; }
        }

        /// <summary>
        /// Each section searches the whole document with //, so matching elements at any depth
        /// become entries in document order. The lists are appended to and not cleared, so loading
        /// a second document into the same object keeps both. Each matched element is added, even
        /// one with no points, unless its LoadPoints throws.
        /// </summary>
        internal void LoadSession(XmlDocument p_s_doc)
        {
            // GetAttribute gives an empty string when the root has no SessionName attribute.
            c_name = p_s_doc.DocumentElement.GetAttribute("SessionName");

            #region Tone
            {
                // Each region follows the same pattern: search, build a new container for each
                // element, and add it when LoadPoints returns true.
                XmlNodeList ll_nodes = p_s_doc.SelectNodes("//*[local-name() = 'ToneAudiogram']");

                foreach (XmlNode node in ll_nodes)
                {
                    ToneAudiogram ltp_audiogram = new ToneAudiogram();

                    if (ltp_audiogram.LoadPoints(node))
                    {
                        c_tone_audiogram_list.Add(ltp_audiogram);
                    }
                }
            }
            #endregion

            #region Speech
            {
                XmlNodeList ll_nodes = p_s_doc.SelectNodes("//*[local-name() = 'SpeechAudiogram']");

                foreach (XmlNode node in ll_nodes)
                {
                    SpeechAudiogram ltp_audiogram = new SpeechAudiogram();

                    if (ltp_audiogram.LoadPoints(node))
                    {
                        c_speech_audiogram_list.Add(ltp_audiogram);
                    }
                }
            }
            #endregion

            #region Weber
            {
                XmlNodeList ll_nodes = p_s_doc.SelectNodes("//*[local-name() = 'Weber']");

                foreach (XmlNode node in ll_nodes)
                {
                    Weber ltp_audiogram = new Weber();

                    if (ltp_audiogram.LoadPoints(node))
                    {
                        c_weber_audiogram_list.Add(ltp_audiogram);
                    }
                }
            }
            #endregion

            #region SISI
            {
                XmlNodeList ll_nodes = p_s_doc.SelectNodes("//*[local-name() = 'SISI']");

                foreach (XmlNode node in ll_nodes)
                {
                    SISI ltp_audiogram = new SISI();

                    if (ltp_audiogram.LoadPoints(node))
                    {
                        c_sisi_audiogram_list.Add(ltp_audiogram);
                    }
                }
            }
            #endregion

            #region MLD 
            {
                // MLD containers come from LevelOfMaskingDynamic elements, not from elements named
                // MLD.
                XmlNodeList ll_nodes = p_s_doc.SelectNodes("//*[local-name() = 'LevelOfMaskingDynamic']");

                foreach (XmlNode node in ll_nodes)
                {
                    MLD ltp_audiogram = new MLD();

                    if (ltp_audiogram.LoadPoints(node))
                    {
                        c_mld_audiogram_list.Add(ltp_audiogram);
                    }
                }
            }
            #endregion

            #region Report

            {
                // Only a Report element directly under a Doc element counts, and only the first
                // match; if there is none, null is passed on to TryLoadFromXml.
                XmlNode ll_node = p_s_doc.SelectSingleNode("//*[local-name() = 'Doc']/*[local-name() = 'Report']");

                c_report.TryLoadFromXml(ll_node);
            }
            #endregion
        }

        /// <summary>
        /// Renders only the tone and speech lists; Weber, SISI, MLD and report data do not appear
        /// in the text.
        /// </summary>
        public override string ToString()
        {
            string result = "***IXS File contains***" + Environment.NewLine;

            foreach (ToneAudiogram tone in c_tone_audiogram_list)
            {
                result += tone.ToString();
            }

            foreach (SpeechAudiogram speech in c_speech_audiogram_list)
            {
                result += speech.ToString();
            }

            return result;
        }

        public SessionData()
        {
            c_tone_audiogram_list = new List<ToneAudiogram>();
            c_speech_audiogram_list = new List<SpeechAudiogram>();
            c_weber_audiogram_list = new List<Weber>();
            c_sisi_audiogram_list = new List<SISI>();
            c_mld_audiogram_list = new List<MLD>();
            c_report = new ReportPage();
        }
    }

}

using System;
using System.Globalization;
using System.Xml;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// One masking level difference result at one frequency: the thresholds of the in-phase
    /// signal (S0), the out-of-phase signal (Spi) and with out-of-phase noise (Npi).
    /// </summary>
    public class MLDData : TestData, ICloneable
    {
        private double frequency;
        private double s0Threshold;
        private double spiThreshold;
        private double npiThreshold;

        public MLDData(bool ReadOnly)
            : base(ReadOnly)
        {
            // int.MinValue, widened to double, marks a value not set or loaded yet.
            frequency = int.MinValue;
            s0Threshold = int.MinValue;
            spiThreshold = int.MinValue;
            npiThreshold = int.MinValue;
        }

        public override TestType TestType
        {
            get { return TestType.MLD; }
        }

        public double Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        public double S_0_Threshold
        {
            get { return s0Threshold; }
            set { s0Threshold = value; }
        }

        public double S_pi_Threshold
        {
            get { return spiThreshold; }
            set { spiThreshold = value; }
        }

        public double N_pi_Threshold
        {
            get { return npiThreshold; }
            set { npiThreshold = value; }
        }

        public override void LoadData(XmlElement measuredElement)
        {
            // en-US keeps the decimal point a '.', so 1.5 is written and read as "1.5" and not
            // "1,5" on any machine culture.
            CultureInfo enUS = new CultureInfo("en-US");

            // Reads children straight under measuredElement, so it must be given the MLD element
            // that SaveData writes, not its parent. Non-numeric text throws FormatException.
            frequency = Double.Parse(XmlHelper.SelectSingleNode(measuredElement, @"Frequency").InnerText, enUS);
            s0Threshold = Double.Parse(XmlHelper.SelectSingleNode(measuredElement, @"S0").InnerText, enUS);
            spiThreshold = Double.Parse(XmlHelper.SelectSingleNode(measuredElement, @"Spi").InnerText, enUS);
            npiThreshold = Double.Parse(XmlHelper.SelectSingleNode(measuredElement, @"Npi").InnerText, enUS);
        }

        /// <summary>
        /// Writes an MLD element under measuredElement and returns measuredElement.
        /// </summary>
        public override XmlElement SaveData(XmlElement measuredElement)
        {
            CultureInfo enUS = new CultureInfo("en-US");

            // The values go one level down, under MLD, and measuredElement itself is returned.
            XmlElement element = XmlHelper.AddElement(measuredElement, @"MLD");
            XmlHelper.AddElement(element, @"Frequency", frequency.ToString(enUS));
            XmlHelper.AddElement(element, @"S0", s0Threshold.ToString(enUS));
            XmlHelper.AddElement(element, @"Spi", spiThreshold.ToString(enUS));
            XmlHelper.AddElement(element, @"Npi", npiThreshold.ToString(enUS));
            return measuredElement;
        }

        public object Clone()
        {
            // The fields declared here are all doubles, so the copy shares none of them with the
            // original.
            return MemberwiseClone() as MLDData;
        }

        internal MLDData CloneAsWritable()
        {
            // Clone keeps the read-only flag; only the copy is made writable.
            MLDData md = (MLDData)Clone();
            md.readOnly = false;
            return md;
        }
    }
}

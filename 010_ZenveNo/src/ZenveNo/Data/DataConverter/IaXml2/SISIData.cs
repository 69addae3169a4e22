using System;
using System.Globalization;
using System.Xml;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// One SISI result: the score in percent at one frequency of one ear.
    /// </summary>
    public class SISIData : TestData, ICloneable
    {
        private EarSide earSide;
        private double frequency;
        private int result;

        public SISIData(bool ReadOnly)
            : base(ReadOnly)
        {
            // Unknown and int.MinValue mark values not set or loaded yet.
            earSide = EarSide.Unknown;
            frequency = int.MinValue;
            result = int.MinValue;
        }

        public override TestType TestType
        {
            get { return TestType.SISI; }
        }

        public EarSide EarSide
        {
            get { return earSide; }
            set { earSide = value; }
        }

        public double Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        public int Result
        {
            get { return result; }
            set { result = value; }
        }

        public override void LoadData(XmlElement measuredElement)
        {
            CultureInfo enUS = new CultureInfo("en-US");

            // Takes the member name written by SaveData; an unknown name throws ArgumentException.
            earSide = (EarSide)Enum.Parse(typeof(EarSide), XmlHelper.SelectSingleNode(measuredElement, @"Earside").InnerText);
            frequency = Double.Parse(XmlHelper.SelectSingleNode(measuredElement, @"Frequency").InnerText, enUS);
            // Result is an integer, so text like "85.5" throws FormatException.
            result = Int32.Parse(XmlHelper.SelectSingleNode(measuredElement, @"Result").InnerText, enUS);
        }

        /// <summary>
        /// Writes a SISI element under measuredElement and returns measuredElement.
        /// </summary>
        public override XmlElement SaveData(XmlElement measuredElement)
        {
            CultureInfo enUS = new CultureInfo("en-US");

            XmlElement element = XmlHelper.AddElement(measuredElement, @"SISI");
            // Stored by name, so renaming an EarSide member stops older files from loading.
            XmlHelper.AddElement(element, @"Earside", earSide.ToString());
            XmlHelper.AddElement(element, @"Frequency", frequency.ToString(enUS));
            XmlHelper.AddElement(element, @"Result", result.ToString(enUS));
            return measuredElement;
        }

        public object Clone()
        {
            // All fields declared here are value types, so the copy shares none of them.
            return MemberwiseClone() as SISIData;
        }

        internal SISIData CloneAsWritable()
        {
            SISIData sd = (SISIData)Clone();
            // Only the copy becomes writable; the original keeps its flag.
            sd.readOnly = false;
            return sd;
        }
    }
}

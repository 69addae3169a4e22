using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// One speech curve for one ear, condition, conduction type, speech test and sub-measurement.
    /// </summary>
    public class SpeechData : TestData, ICloneable
    {
        protected EarSide earside;
        protected THCondidtion condition;
        protected ConductionTypes conduction;
        protected SpeechMeasurementTypes measurementtype;
        protected SubMeasurementTypes measurementsubtype;

        private List<SpeechPoint> curve;

        public SpeechData(EarSide side, THCondidtion condition, ConductionTypes conduction, SpeechMeasurementTypes measurementtype, SubMeasurementTypes measurementsubtype, bool ReadOnly)
            : base(ReadOnly)
        {
            earside = side;
            this.condition = condition;
            this.conduction = conduction;
            this.measurementtype = measurementtype;
            this.measurementsubtype = measurementsubtype;
            curve = new List<SpeechPoint>();
        }

        public EarSide Earside
        {
            get { return earside; }
        }

        public THCondidtion Condition
        {
            get { return condition; }
        }

        public ConductionTypes Conduction
        {
            get { return conduction; }
        }

        public SpeechMeasurementTypes Measurementtype
        {
            get { return measurementtype; }
        }

        public SubMeasurementTypes MeasurementSubtype
        {
            get { return measurementsubtype; }
        }

        public List<SpeechPoint> Curve
        {
            get { return curve; }
            // The list is taken as given, not copied, so the caller and this object share it. Null
            // makes FindPoint, SaveData and Clone throw.
            set { curve = value; }
        }

        public override TestType TestType
        {
            get { return TestType.Speech; }
        }

        /// <summary>
        /// Index of the point whose level is X and whose score is Y, or Int32.MinValue when the
        /// curve has no such point.
        /// </summary>
        public int FindPoint(XYPoint IntensityScore)
        {
            // Both values must be exactly equal as doubles, so 50 does not match 50.0000001. The
            // first match wins, and mask, words and status are ignored.
            for (int i = 0; i < curve.Count; i++)
            {
                if (curve[i].Intensity == IntensityScore.X && curve[i].Score == IntensityScore.Y)
                {
                    return i;
                }
            }
            // The miss value is Int32.MinValue and not -1, so test for a negative index and not
            // for -1.
            return Int32.MinValue;
        }

        /// <summary>
        /// Reads the speech test, its sub-measurement and the points from the element; ear side,
        /// condition and conduction come from the constructor. Points are appended.
        /// </summary>
        public override void LoadData(XmlElement measuredElement)
        {
            CultureInfo enUS = new CultureInfo("en-US");

            // These overwrite the speech test and sub-measurement given to the constructor.
            measurementtype = (SpeechMeasurementTypes)Enum.Parse(typeof(SpeechMeasurementTypes), XmlHelper.SelectSingleNode(measuredElement, @"MeasurementType").InnerText);
            measurementsubtype = (SubMeasurementTypes)Enum.Parse(typeof(SubMeasurementTypes), XmlHelper.SelectSingleNode(measuredElement, @"MeasurementSubType").InnerText);

            // Points follow any already in the curve, in document order, so loading the same
            // element twice holds every point twice.
            foreach (XmlNode pointNode in XmlHelper.SelectNodes(measuredElement, @"Curve/Point"))
            {
                // Every point needs all five children. An unmasked point's mask is int.MinValue,
                // written as "-2147483648", and reads back the same.
                SpeechPoint sp = new SpeechPoint(
                    Double.Parse(XmlHelper.SelectSingleNode((XmlElement)pointNode, @"Intensity").InnerText, enUS),
                    Double.Parse(XmlHelper.SelectSingleNode((XmlElement)pointNode, @"IntensityMask").InnerText, enUS),
                    Double.Parse(XmlHelper.SelectSingleNode((XmlElement)pointNode, @"Score").InnerText, enUS),
                    Int32.Parse(XmlHelper.SelectSingleNode((XmlElement)pointNode, @"Words").InnerText, enUS),
                    (ThresholdStatus)Enum.Parse(typeof(ThresholdStatus), XmlHelper.SelectSingleNode((XmlElement)pointNode, @"Status").InnerText));
                curve.Add(sp);
            }
        }

        /// <summary>
        /// Writes a SpeechAudiometry element under measuredElement and returns measuredElement.
        /// </summary>
        public override XmlElement SaveData(XmlElement measuredElement)
        {
            CultureInfo enUS = new CultureInfo("en-US");

            // Earside, Condition and Conduction are written, but LoadData takes them from the
            // constructor instead.
            XmlElement element = XmlHelper.AddElement(measuredElement, @"SpeechAudiometry");
            XmlHelper.AddElement(element, @"Earside", earside.ToString());
            XmlHelper.AddElement(element, @"Condition", condition.ToString());
            XmlHelper.AddElement(element, @"Conduction", conduction.ToString());
            XmlHelper.AddElement(element, @"MeasurementType", measurementtype.ToString());
            XmlHelper.AddElement(element, @"MeasurementSubType", measurementsubtype.ToString());

            XmlElement curveElement = XmlHelper.AddElement(element, @"Curve");
            // An empty curve still writes an empty Curve element.
            foreach (SpeechPoint sp in curve)
            {
                XmlElement pointElement = XmlHelper.AddElement(curveElement, @"Point");
                XmlHelper.AddElement(pointElement, @"Intensity", sp.Intensity.ToString(enUS));
                XmlHelper.AddElement(pointElement, @"IntensityMask", sp.IntensityMask.ToString(enUS));
                XmlHelper.AddElement(pointElement, @"Score", sp.Score.ToString(enUS));
                XmlHelper.AddElement(pointElement, @"Words", sp.Words.ToString(enUS));
                XmlHelper.AddElement(pointElement, @"Status", sp.Status.ToString());
            }

            return measuredElement;
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: the points are cloned into a new list.
        /// </summary>
        public object Clone()
        {
            SpeechData sd = MemberwiseClone() as SpeechData;
            // MemberwiseClone shares the list, so it is replaced before the points are copied.
            sd.curve = new List<SpeechPoint>();
            foreach (SpeechPoint sp in curve)
            {
                // A point's fields are all value types, so its shallow clone is a full copy.
                sd.curve.Add(sp.Clone() as SpeechPoint);
            }
            return sd;
        }

        #endregion

        internal SpeechData CloneAsWritable()
        {
            SpeechData sd = (SpeechData)Clone();
            // Only the copy becomes writable.
            sd.readOnly = false;
            return sd;
        }
    }
}

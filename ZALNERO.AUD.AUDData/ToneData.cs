using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// One tone curve: an ear, a conduction and a condition, with a point a frequency.
    /// </summary>
    public class ToneData : TestData
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. The curve starts empty rather than
        /// null.
        /// </summary>
        public ToneData()
            : base(TestType.Tone)
        {
            Curve = new List<TonePoint>();
        }

        public ToneData(EarSide earSide, THCondidtion thCondition, ConductionTypes conduction, SubMeasurementTypes subMeasurementType, bool readOnly)
            : this()
        {
            Earside = earSide;
            THCondition = thCondition;
            Conduction = conduction;
            SubMeasurementType = subMeasurementType;
            ReadOnly = readOnly;
        }

        /// <summary>
        /// These four are written as XML attributes of the curve, not as child elements.
        /// </summary>
        [XmlAttribute]
        public EarSide Earside { get; set; }

        [XmlAttribute]
        public THCondidtion THCondition { get; set; }

        [XmlAttribute]
        public ConductionTypes Conduction { get; set; }

        [XmlAttribute]
        public SubMeasurementTypes SubMeasurementType { get; set; }

        public List<TonePoint> Curve { get; set; }

        /// <summary>
        /// Returns null when the curve has no point at the frequency, or the first such point when
        /// there are several.
        /// </summary>
        public TonePoint GetPoint(int frequency)
        {
            return Curve.FirstOrDefault(n => n.Frequency == frequency);
        }
    }
}

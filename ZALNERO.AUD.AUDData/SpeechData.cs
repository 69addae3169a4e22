using System.Collections.Generic;
using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// One speech curve: an ear (in a dual-channel test the ear of each channel), a conduction
    /// and a measurement type, with a point a presentation level.
    /// </summary>
    public class SpeechData : TestData
    {
        public SpeechData()
            : base(TestType.Speech)
        {
            Curve = new List<SpeechPoint>();
            EarSideInCh1 = EarSide.Unknown;
            EarSideInCh2 = EarSide.Unknown;
            Ch2EarSide = EarSide.Unknown;
            WrxComment = string.Empty;
            PTA = double.MinValue;
            LabelCoordinates = new XYPoint(double.MinValue, double.MinValue);
        }

        public SpeechData(EarSide earSide, EarSide earSideInCh1, EarSide earSideInCh2, EarSide ch2EarSide, THCondidtion thCondition,
            ConductionTypes conduction, ConductionTypes conductionCh2, SpeechMeasurementTypes measurementType,
            SubMeasurementTypes subMeasurementType, bool readOnly)
            : this()
        {
            EarSide = earSide;
            EarSideInCh1 = earSideInCh1;
            EarSideInCh2 = earSideInCh2;
            Ch2EarSide = ch2EarSide;
            THCondition = thCondition;
            Conduction = conduction;
            ConductionCh2 = conductionCh2;
            Measurementtype = measurementType;
            SubMeasurementType = subMeasurementType;
            ReadOnly = readOnly;
        }

        [XmlAttribute]
        public EarSide EarSide { get; set; }

        [XmlAttribute]
        public ConductionTypes Conduction { get; set; }

        [XmlAttribute]
        public SpeechMeasurementTypes Measurementtype { get; set; }

        [XmlAttribute]
        public SubMeasurementTypes SubMeasurementType { get; set; }

        [XmlAttribute]
        public THCondidtion THCondition { get; set; }

        [XmlAttribute]
        public Syllabic SyllabicType { get; set; }

        /// <summary>
        /// The ear channel 2 played to when it played speech too; Unknown otherwise.
        /// </summary>
        [XmlAttribute]
        public EarSide Ch2EarSide { get; set; }

        [XmlAttribute]
        public ConductionTypes ConductionCh2 { get; set; }

        [XmlAttribute]
        public EarSide EarSideInCh1 { get; set; }

        [XmlAttribute]
        public EarSide EarSideInCh2 { get; set; }

        [XmlAttribute]
        public bool DualChannelCh1 { get; set; }

        [XmlAttribute]
        public bool DualChannelCh2 { get; set; }

        /// <summary>
        /// The comment printed in place of the measurement type; empty for none.
        /// </summary>
        [XmlAttribute]
        public string WrxComment { get; set; }

        /// <summary>
        /// The pure-tone average printed beside the curve; double.MinValue for none.
        /// </summary>
        [XmlAttribute]
        public double PTA { get; set; }

        /// <summary>
        /// Where the user put the curve's label on the chart; double.MinValue coordinates where
        /// it was not moved.
        /// </summary>
        public XYPoint LabelCoordinates { get; set; }

        public List<SpeechPoint> Curve { get; set; }
    }
}

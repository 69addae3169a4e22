using System.Collections.Generic;
using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// A Weber curve.
    /// </summary>
    public class WeberData : TestData
    {
        /// <summary>
        /// The curve starts empty rather than null, so points can be added at once. Earside keeps
        /// its default.
        /// </summary>
        public WeberData()
            : base(TestType.Weber)
        {
            Curve = new List<WeberPoint>();
        }

        [XmlAttribute]
        public EarSide Earside { get; set; }

        public List<WeberPoint> Curve { get; set; }
    }
}

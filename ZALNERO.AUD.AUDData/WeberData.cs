using System.Collections.Generic;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// A Weber curve.
    /// </summary>
    public class WeberData : TestData
    {
        public WeberData()
            : base(TestType.Weber)
        {
            Curve = new List<WeberPoint>();
        }

        public List<WeberPoint> Curve { get; set; }
    }
}

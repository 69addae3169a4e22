using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of an input/output curve (X input level, Y output level).
    /// </summary>
    public class InputOutputTest : TestData, ISupportsGainData
    {
        public InputOutputTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }

        /// <summary>
        /// The frequency of the input/output curve (0: not set).
        /// </summary>
        public int Frequency { get; set; }

        /// <summary>
        /// The open-ear gain at the curve's frequency, taken off to show insertion gain.
        /// </summary>
        public double REUGValue { get; set; }

        public XYPoint LabelGainCoordinates { get; set; }

        public List<XYPoint> GainData
        {
            get { return GetGainData(); }
        }

        /// <summary>
        /// The gain of each point: output minus input level.
        /// </summary>
        public List<XYPoint> GetGainData()
        {
            List<XYPoint> gain = new List<XYPoint>();
            foreach (XYPoint point in MeasurementData)
            {
                gain.Add(new XYPoint(point.X, point.Y - point.X));
            }
            return gain;
        }
    }
}

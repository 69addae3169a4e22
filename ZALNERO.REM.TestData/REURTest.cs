using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a real-ear unaided response (REUR) curve.
    /// </summary>
    public class REURTest : TestData
    {
        public REURTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }

        /// <summary>
        /// A REUR typed in by the user (the edit-points dialog) for the input level.
        /// </summary>
        public REURTest(TestSetup settings, EarSide earSide, int inputLevel, bool readOnly)
            : this(settings, earSide)
        {
            InputLevel = inputLevel;
            ReadOnly = readOnly;
        }

        /// <summary>
        /// The open-ear gain: each level minus the input level.
        /// </summary>
        public List<XYPoint> GainData
        {
            get
            {
                List<XYPoint> gain = new List<XYPoint>();
                foreach (XYPoint point in MeasurementData)
                {
                    gain.Add(new XYPoint(point.X, point.Y - InputLevel));
                }
                return gain;
            }
        }

        /// <summary>
        /// The gain at the given frequencies, for editing: at each frequency the gain of the
        /// nearest measured point (none without points).
        /// </summary>
        public IList<XYPoint> GetEditDataGain(int[] frequencies)
        {
            List<XYPoint> gain = GainData;
            List<XYPoint> result = new List<XYPoint>();
            if (gain.Count == 0)
            {
                return result;
            }
            foreach (int frequency in frequencies)
            {
                XYPoint nearest = gain[0];
                foreach (XYPoint point in gain)
                {
                    if (System.Math.Abs(point.X - frequency) < System.Math.Abs(nearest.X - frequency))
                    {
                        nearest = point;
                    }
                }
                result.Add(new XYPoint(frequency, nearest.Y));
            }
            return result;
        }

        /// <summary>
        /// Replaces the curve by the gain points the user typed in (stored as levels).
        /// </summary>
        public void SetManualDataGain(List<XYPoint> gain)
        {
            MeasurementData = new List<XYPoint>();
            foreach (XYPoint point in gain)
            {
                MeasurementData.Add(new XYPoint(point.X, point.Y + InputLevel));
            }
            CurveRecordedMethod = RecordedMethod.UserRecorded;
            TestIsFinished = true;
        }
    }
}

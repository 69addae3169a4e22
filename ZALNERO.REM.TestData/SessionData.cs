using System;
using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// A REM session: its protocol and the curves of each test. The current session is the one
    /// being measured; the others are stored sessions of the client, shown read-only.
    /// </summary>
    public class SessionData
    {
        public SessionData(ProtocolSetup settings, bool isCurrentSession)
        {
            Settings = settings;
            IsCurrentSession = isCurrentSession;
            SessionDate = DateTime.Now;
            TestDataSets = new List<TestDataSet>();
            HLCurveInSPL = new List<XYPoint>();
            MinimumResponseChartIntensity = 0;
            MaximumResponseChartIntensity = 140;
            MinimumGainChartIntensity = -10;
            MaximumGainChartIntensity = 70;
        }

        public ProtocolSetup Settings { get; set; }

        public bool IsCurrentSession { get; set; }

        public DateTime SessionDate { get; set; }

        public List<TestDataSet> TestDataSets { get; private set; }

        public int MinimumResponseChartIntensity { get; set; }

        public int MaximumResponseChartIntensity { get; set; }

        public int MinimumGainChartIntensity { get; set; }

        public int MaximumGainChartIntensity { get; set; }

        /// <summary>
        /// The hearing threshold in dB SPL per frequency (X frequency, Y level); a curve in SPL is
        /// shown in HL by taking these levels off.
        /// </summary>
        public List<XYPoint> HLCurveInSPL { get; set; }

        public bool SPLtoHLExists
        {
            get { return HLCurveInSPL.Count > 0; }
        }

        /// <summary>
        /// The curve in dB HL: each point minus the threshold's SPL at the nearest frequency.
        /// </summary>
        public List<XYPoint> ConvertSPLtoHL(List<XYPoint> curve)
        {
            List<XYPoint> result = new List<XYPoint>();
            foreach (XYPoint point in curve)
            {
                XYPoint nearest = HLCurveInSPL[0];
                foreach (XYPoint reference in HLCurveInSPL)
                {
                    if (Math.Abs(reference.X - point.X) < Math.Abs(nearest.X - point.X))
                    {
                        nearest = reference;
                    }
                }
                result.Add(new XYPoint(point.X, point.Y - nearest.Y));
            }
            return result;
        }

        public override string ToString()
        {
            return SessionDate.ToString("g");
        }
    }
}

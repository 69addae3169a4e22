using System;
using System.Collections.Generic;
using System.Globalization;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// One measured curve of a REM test: the setup it was measured with, the ear, the points
    /// (X frequency in Hz, Y level in dB) and how it is shown.
    /// </summary>
    public class TestData
    {
        public TestData(TestSetup settings, EarSide earSide)
        {
            Settings = settings;
            EarSide = earSide;
            MeasurementData = new List<XYPoint>();
            CurveColor = earSide == EarSide.Right ? settings.ColorRight : settings.ColorLeft;
            CurveComment = string.Empty;
            CurveHandleString = string.Empty;
            MeasurementTime = DateTime.Now;
        }

        public TestSetup Settings { get; private set; }

        public EarSide EarSide { get; private set; }

        public DateTime MeasurementTime { get; set; }

        public List<XYPoint> MeasurementData { get; set; }

        public int CurveColor { get; set; }

        public bool HideCurve { get; set; }

        /// <summary>
        /// The curve is drawn as gain (level minus input level) instead of as response.
        /// </summary>
        public bool ShowCurveAsGain { get; set; }

        public bool TestIsFinished { get; set; }

        public bool ReadOnly { get; set; }

        public string CurveHandleString { get; set; }

        public string CurveComment { get; set; }

        public int InputLevel { get; set; }

        /// <summary>
        /// The curve kind of the test the curve belongs to.
        /// </summary>
        public MeasurementGroup TestGroup()
        {
            return REMUtility.GetTestGroup(Settings.TestType);
        }

        public virtual void GetCurveInformation(List<string> captions, List<string> values)
        {
            captions.Add(REMCommon.Properties.Resource.textTest);
            values.Add(Settings.TestName);
            captions.Add(REMCommon.Properties.Resource.textInputLevel);
            values.Add(InputLevel.ToString(CultureInfo.CurrentCulture));
            captions.Add(REMCommon.Properties.Resource.textDate);
            values.Add(MeasurementTime.ToString(CultureInfo.CurrentCulture));
        }
    }
}

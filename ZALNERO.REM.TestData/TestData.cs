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
            CurveRecordedMethod = RecordedMethod.Measured;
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
    

        /// <summary>
        /// The curve belongs to a stored session laid over the current one (drawn grey).
        /// </summary>
        public bool ColorAsOverlay { get; set; }

        /// <summary>
        /// How the curve came about (measured, typed in by the user, predicted ...).
        /// </summary>
        public RecordedMethod CurveRecordedMethod { get; set; }

        /// <summary>
        /// Where the curve's label was moved to on the chart (0/0: placed automatically).
        /// </summary>
        public XYPoint LabelCoordinates { get; set; }

        /// <summary>
        /// The smoothing of this curve (0 none, up to 10).
        /// </summary>
        public int SmoothingIndex { get; set; }

        public string GetCurveHandleString()
        {
            return CurveHandleString;
        }

        public void ClearMeasurementData()
        {
            MeasurementData.Clear();
        }

        /// <summary>
        /// The curve's information as lines of "caption: value"; the compact text has the test
        /// name and the input level only.
        /// </summary>
        public string GetCurveInformationForToolTip(bool compact)
        {
            List<string> captions = new List<string>();
            List<string> values = new List<string>();
            GetCurveInformation(captions, values);
            int count = compact ? Math.Min(2, captions.Count) : captions.Count;
            List<string> lines = new List<string>();
            for (int i = 0; i < count; i++)
            {
                lines.Add(captions[i] + ": " + values[i]);
            }
            if (!compact && !string.IsNullOrEmpty(CurveComment))
            {
                lines.Add(CurveComment);
            }
            return string.Join(Environment.NewLine, lines.ToArray());
        }
}
}

using System;
using System.Collections.Generic;
using System.Globalization;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// One measured curve of a test: the settings it was measured with, the ear, its points
    /// (frequency or level on X, dB on Y) and how it is shown (colour, label, comment). A curve of an
    /// older (overlay) session is read-only.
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

        public DateTime MeasurementTime { get; private set; }

        public List<XYPoint> MeasurementData { get; set; }

        public int CurveColor { get; set; }

        public bool ColorAsOverlay { get; set; }

        public bool HideCurve { get; set; }

        public bool TestIsFinished { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Where the user moved the curve label to; (0, 0) leaves it at its place on the curve.
        /// </summary>
        public XYPoint LabelCoordinates { get; set; }

        /// <summary>
        /// The short label at the curve (its number in the test).
        /// </summary>
        public string CurveHandleString { get; set; }

        public string CurveComment { get; set; }

        /// <summary>
        /// The input level (dB SPL) the curve was measured at.
        /// </summary>
        public int InputLevel { get; set; }

        /// <summary>
        /// The curve's place in the printout; 0 is not printed.
        /// </summary>
        public int PrintOrder { get; set; }

        public virtual string CurveDescription
        {
            get { return Settings.TestName + " " + CurveHandleString; }
        }

        /// <summary>
        /// Adds caption/value pairs describing the curve for the information panel.
        /// </summary>
        public virtual void GetCurveInformation(List<string> captions, List<string> values)
        {
            captions.Add(ZALNERO.HIT.HITCommon.Properties.Resource.textTest);
            values.Add(Settings.TestName);
            captions.Add(ZALNERO.HIT.HITCommon.Properties.Resource.textInputLevel);
            values.Add(InputLevel.ToString(CultureInfo.CurrentCulture));
            captions.Add(ZALNERO.HIT.HITCommon.Properties.Resource.textDate);
            values.Add(MeasurementTime.ToString(CultureInfo.CurrentCulture));
        }
    }
}

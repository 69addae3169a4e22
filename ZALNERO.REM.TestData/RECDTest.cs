using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a real-ear to coupler difference (RECD) curve.
    /// </summary>
    public class RECDTest : TestData
    {
        public RECDTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            CouplerMeasurementData = new List<XYPoint>();
            EarMeasurementData = new List<XYPoint>();
            PredictedCurve = new List<XYPoint>();
        }

        /// <summary>
        /// A RECD typed in by the user (the edit dialog) at the level the unit plays.
        /// </summary>
        public RECDTest(TestSetup settings, EarSide earSide, int inputLevel, bool readOnly)
            : this(settings, earSide)
        {
            InputLevel = inputLevel;
            ReadOnly = readOnly;
        }

        /// <summary>
        /// The level measured in the coupler.
        /// </summary>
        public List<XYPoint> CouplerMeasurementData { get; set; }

        /// <summary>
        /// The level measured in the ear.
        /// </summary>
        public List<XYPoint> EarMeasurementData { get; set; }

        /// <summary>
        /// The RECD predicted from the client's age when none is measured.
        /// </summary>
        public List<XYPoint> PredictedCurve { get; set; }

        public bool ShowPredictedCurve { get; set; }

        public CurveTypeFocused CurveInFocus { get; set; }

        /// <summary>
        /// The labels of the ear, coupler and RECD curves: the curve's label for each of them
        /// that holds points, else left as they are.
        /// </summary>
        public void GetCurveHandleString(ref string earText, ref string couplerText, ref string recdText)
        {
            if (EarMeasurementData.Count > 0)
            {
                earText = CurveHandleString + " " + EarSide;
            }
            if (CouplerMeasurementData.Count > 0)
            {
                couplerText = CurveHandleString + " " + Settings.TestName;
            }
            if (MeasurementData.Count > 0)
            {
                recdText = CurveHandleString;
            }
        }
    }
}

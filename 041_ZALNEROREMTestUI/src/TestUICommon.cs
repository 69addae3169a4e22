using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using REMCommon;

using ZenveNo;
using ZenveNo.UI;
using ZenveNo.MelleFen;
using ZenveNo.HitRemCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;

using ZALNERO.REM.TestData;
using ZALNERO.REM.MainLogic;

namespace ZALNERO.REM.TestUI
{
    public class TestUICommon : TestUI 
    {
        private List<XYPoint> m_Data;

        public TestUICommon(TestData.TestData testdata, Curve kCurve)
            :base(testdata, kCurve)
        {
            this.m_Data = new List<XYPoint>();
            ((LineCurve)this.curve).CurveTextMarker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.curve.DataList = this.m_Data;

            // Update with the values exist in Testdata
            if (this.testData.MeasurementData.Count > 0)
            {
                ((LineCurve)this.curve).CurveTextMarker.Text = this.testData.GetCurveHandleString();
                UpdateCurve();
            }

            if (testData.ColorAsOverlay)
            {
                this.curve.Color = Color.Gray;
            }
            else
            {
                this.curve.Color = Color.FromArgb(this.testData.CurveColor);
            }

            if (this.testData.CurveRecordedMethod == RecordedMethod.BoneConduction)
            {
                ((LineCurve)this.curve).LineStyle = LineStyle.DOTTED;
            }
        }

        public TestUICommon(TestData.TestData testdata, Curve kCurve, int printnumber)
            : base(testdata, kCurve, printnumber)
        {
            this.m_Data = new List<XYPoint>();
            this.curve.DataList = this.m_Data;

            if (testData.ColorAsOverlay)
            {
                this.curve.Color = Color.Gray;
            }
            else
            {
                this.curve.Color = Color.FromArgb(this.testData.CurveColor);
            }

            ((LineCurve)this.curve).LineStyle = LineStyle.SOLID;
            UpdateCurve();
        }

        public override void ClearCurve()
        {
            this.curve.DataList.Clear();
        }

        public override void UpdateCurve()
        {
            lock (this)
            {
#if !DEBUG
            try
            {
#endif
                if (testData.ShowCurveAsGain)
                {
                    this.curve.Hidden = true;
                    this.curve.Hidden = testData.HideCurve;
                }

                if (this.testData.Settings.TestType == REMTestType.Real_Ear_SAT)
                {
                    this.curve.Hidden = testData.HideCurve;
                }

                if (testData.ColorAsOverlay)
                {
                    this.curve.Color = Color.Gray;
                }
                else
                {
                    this.curve.Color = Color.FromArgb(this.testData.CurveColor);
                }

                HITREMTools.SmoothData(testData.SmoothingIndex, testData.MeasurementData, ref this.m_Data);
                this.curve.DataChanged();
#if !DEBUG
                }
                catch
                {}
#endif
            }
        }

        public override void AddRemoveCurves(bool showAsGain)
        {
            if (showAsGain)
            {
                // Remove these curves
                this.curve.Parent.RemoveCurve(curve);
            }
        }

        public override bool HighlightCurve
        {
            set
            {
                if (value)
                {
                    ((LineCurve)this.curve).LineWidth = 3;
                    ((LineCurve)this.curve).CurveTextMarker.Marked = true;
                    ((LineCurve)this.curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((LineCurve)this.curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.BORDER_SHADOW_FILLING;
                }
                else
                {
                    ((LineCurve)this.curve).LineWidth = 1;
                    ((LineCurve)this.curve).CurveTextMarker.Marked = false;
                    ((LineCurve)this.curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.BORDER_FILLING;
                }
            }
        }

        public override Curve[] GetAdditionalCurves()
        {
            return new Curve[] {}; // nothing to do
        }

        public override bool CurveTextMarkerVisible
        {
            get
            {
                return ((LineCurve)this.curve).TextMarkerVisible;
            }
            set
            {
            }
        }

        public override void HighlightAdditionalCurve(Curve kCurve, bool highlight)
        {
            // nobody to highlight
        }

        public override Curve HighlightedCurve
        {
            get
            {
                if (this.curve != null && !this.curve.Hidden && this.curve.Parent.CurveExist(this.curve) && ((LineCurve)this.curve).CurveTextMarker.Marked)
                {
                    return this.curve;
                }
                return null;
            }
        }
    }
}

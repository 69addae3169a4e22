/*
 * Adds a gain curve next to the main SPL curve of a response test and keeps the two in step. Both
 * curves share the same chart and coordinate system. UpdateCurve refreshes the main curve through
 * the base, then smooths the test's gain points into gainData when the test supports gain data.
 * Highlighting, label movability and the highlighted-curve lookup are extended to the gain curve.
 * AddRemoveCurves takes one of the two curves off the chart for a gain-only or SPL-only view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZenveNo.HitRemCommon;
using ZALNERO.REM.TestData;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestUI
{
    public class TestUICommonResponse : TestUICommon
    {
        /// <summary>
        /// Created by both constructors on the main curve's chart; the points it shows come from
        /// gainData.
        /// </summary>
        protected Curve gainCurve;
        /// <summary>
        /// Filled by SmoothData in UpdateCurve; the constructors set the gain curve's DataList to
        /// this list once.
        /// </summary>
        private List<XYPoint> gainData = new List<XYPoint>();
        private bool printGain = true;
        private bool printSpl = true;
        private bool showGain = true;
        private bool showSpl = true;

        /// <summary>
        /// Screen constructor. The gain curve goes in at index 1 of the chart's curve list, colored
        /// gray for overlays and with the test color otherwise. It uses an 8-pixel Arial label font
        /// and the main curve's line style.
        /// </summary>
        public TestUICommonResponse(TestData.TestData testdata, Curve Curve)
            : base(testdata, Curve)
        {
            this.gainCurve = curve.Parent.NewCurve<LineCurve>();
            this.gainCurve.CoordinateSystem = curve.CoordinateSystem;
            this.gainCurve.DataList = this.gainData;
            curve.Parent.AddCurve(1, this.gainCurve);
            if (testData.ColorAsOverlay)
                gainCurve.Color = Color.Gray;
            else
                gainCurve.Color = Color.FromArgb(this.testData.CurveColor);

            ((LineCurve)gainCurve).CurveTextMarker.Font = new Font(ZenveNo.Localization.GetUserStringSafe("FontName_Arial"), 8, FontStyle.Regular, GraphicsUnit.Pixel);
            ((LineCurve)gainCurve).LineStyle = ((LineCurve)curve).LineStyle;
            this.UpdateCurve();
        }

        /// <summary>
        /// Print constructor. The gain curve is added only when printGain is true, and the SPL
        /// curve is removed when printSPL is false. After UpdateCurve, the gain color is copied
        /// from the main curve, replacing any color UpdateCurve gave it.
        /// </summary>
        public TestUICommonResponse(TestData.TestData testdata, Curve Curve, int printnumber, bool printSPL, bool printGain)
            : base(testdata, Curve, printnumber)
        {
            this.printGain = printGain;
            this.printSpl = printSPL;
            this.gainCurve = curve.Parent.NewCurve<LineCurve>();
            this.gainCurve.CoordinateSystem = curve.CoordinateSystem;
            this.gainCurve.DataList = this.gainData;
            if (printGain)
                curve.Parent.AddCurve(1, this.gainCurve);
            if (!printSPL)
                curve.Parent.RemoveCurve(curve);
            this.UpdateCurve();

            this.gainCurve.Color = curve.Color;
        }

        /// <summary>
        /// Runs the base update first, then locks on this instance, not a shared lock, for the gain
        /// part. gainCurve is null until a constructor body assigns it, so an earlier call updates
        /// only the main curve. If the test lacks ISupportsGainData or has no gain points, the gain
        /// curve keeps its previous points and color; the empty catch discards any exception.
        /// </summary>
        public override void UpdateCurve()
        {
            base.UpdateCurve();

            lock (this)
			{
				try
				{
					if (this.gainCurve == null) return;

					// Hide state is applied to both curves before the gain-data check, so it takes
					// effect even when there are no gain points.
					this.curve.Hidden = this.gainCurve.Hidden = this.testData.HideCurve;

					ISupportsGainData testDataToChange = this.testData as ISupportsGainData;
					if (testDataToChange != null && testDataToChange.GainData.Count > 0)
					{
						if (testData.ColorAsOverlay)
							this.gainCurve.Color = Color.Gray;
						else
							this.gainCurve.Color = Color.FromArgb(testData.CurveColor);

						HITREMTools.SmoothData(testData.SmoothingIndex, testDataToChange.GainData, ref gainData);
						this.gainCurve.DataChanged();
					}
				}
				catch { }
			}
        }

        /// <summary>
        /// This method only removes curves: true drops the SPL curve, false drops the gain curve,
        /// and neither is added back here.
        /// </summary>
        public override void AddRemoveCurves(bool showAsGain)
        {
            if (showAsGain)
                curve.Parent.RemoveCurve(curve);
            else
                curve.Parent.RemoveCurve(gainCurve);

        }

        public override Curve GainCurve
        {
            get
            {
                return gainCurve;
            }
        }

        /// <summary>
        /// Returns an empty array rather than null when there is no gain curve.
        /// </summary>
        public override Curve[] GetAdditionalCurves()
        {
            if (gainCurve != null) return new Curve[] { gainCurve };
            return new Curve[] { };
        }

        /// <summary>
        /// Works on any LineCurve passed in, not only the gain curve, and ignores other curve
        /// types. Un-highlighting leaves the orange fill in place, and the text color always
        /// follows the line's own color.
        /// </summary>
        public override void HighlightAdditionalCurve(Curve curve, bool highlight)
        {
            LineCurve lc = curve as LineCurve;
            if (lc != null)
            {
                if (highlight)
                {
                    lc.LineWidth = 3;
                    lc.CurveTextMarker.Marked = true;
                    lc.CurveTextMarker.FillColor = System.Drawing.Color.FromArgb(50, Color.Orange);
                    lc.CurveTextMarker.TextBoxStyle = TextBoxStyle.StringWithMarkedFrame;
                }
                else
                {
                    lc.LineWidth = 1;
                    lc.CurveTextMarker.Marked = false;
                    lc.CurveTextMarker.TextBoxStyle = TextBoxStyle.StringWithColorFrameNotListedOnLegend;
                }

                lc.CurveTextMarker.TextColor = lc.Color;
            }
        }

        public override bool HighlightCurve
        {
            set
            {
                // The base highlights the main curve, then the gain curve gets the same state.
                base.HighlightCurve = value;

                this.HighlightAdditionalCurve(this.gainCurve, value);
            }
        }

        public override bool CurveTextMarkerVisible
        {
            get
            {
                return base.CurveTextMarkerVisible;
            }
            set
            {
            }
        }

        /// <summary>
        /// The test data must implement ISupportsGainData or the cast throws. A stored gain label
        /// position counts as set when X or Y is above zero. Then action true makes the marker
        /// draggable from that point with automatic placement off, and false turns automatic
        /// placement back on and locks movement. Example: a stored position of (0, 0) only toggles
        /// whether the marker can move.
        /// </summary>
        public override void MakeCurveLabelsMovable(bool action)
        {
            base.MakeCurveLabelsMovable(action);

            ISupportsGainData TestDataResponse = (ISupportsGainData)this.TestData;

            if (this.gainCurve == null) return;

            if ((TestDataResponse.LabelGainCoordinates.X > 0) || (TestDataResponse.LabelGainCoordinates.Y > 0))
            {
                if (this.gainCurve.GetType() == typeof(ZenveNo.MelleFen.LineCurve))
                {
                    ((LineCurve)this.gainCurve).CurveTextMarker.AutoMarkerPosition = (!action);
                    ((LineCurve)this.gainCurve).CurveTextMarker.AutoMarkerStartPosition = (!action);
                    ((LineCurve)this.gainCurve).CurveTextMarker.Position = new XYPoint(TestDataResponse.LabelGainCoordinates.X, TestDataResponse.LabelGainCoordinates.Y);
                    ((LineCurve)this.gainCurve).CurveTextMarker.XPositionMoveable = action;
                    ((LineCurve)this.gainCurve).CurveTextMarker.YPositionMoveable = action;
                }
                else if (curve.GetType() == typeof(BarCurve))
                {
                    ((BarCurve)this.gainCurve).CurveTextMarker.AutoMarkerPosition = (!action);
                    ((BarCurve)this.gainCurve).CurveTextMarker.AutoMarkerStartPosition = (!action);
                    ((BarCurve)this.gainCurve).CurveTextMarker.Position = new XYPoint(TestDataResponse.LabelGainCoordinates.X, TestDataResponse.LabelGainCoordinates.Y);
                    ((BarCurve)this.gainCurve).CurveTextMarker.XPositionMoveable = action;
                    ((BarCurve)this.gainCurve).CurveTextMarker.YPositionMoveable = action;
                }
            }
            else
            {
                if (curve.GetType() == typeof(LineCurve))
                {
                    ((LineCurve)this.gainCurve).CurveTextMarker.XPositionMoveable = action;
                    ((LineCurve)this.gainCurve).CurveTextMarker.YPositionMoveable = action;
                }
                else if (curve.GetType() == typeof(BarCurve))
                {
                    ((BarCurve)this.gainCurve).CurveTextMarker.XPositionMoveable = action;
                    ((BarCurve)this.gainCurve).CurveTextMarker.YPositionMoveable = action;
                }
            }
        }

        /// <summary>
        /// The main curve wins when both curves are marked; the gain curve is returned only when
        /// the main one does not qualify.
        /// </summary>
        public override Curve HighlightedCurve
        {
            get
            {
                if (this.curve != null && !((LineCurve)curve).Hidden 
                    && this.curve.Parent.CurveExist(this.curve) 
                    && ((LineCurve)curve).CurveTextMarker.Marked)
                    return this.curve;

                if (this.gainCurve != null && !((LineCurve)gainCurve).Hidden
                    && this.gainCurve.Parent.CurveExist(this.gainCurve) 
                    && ((LineCurve)gainCurve).CurveTextMarker.Marked)
                    return this.gainCurve; 
                
                return null;
            }
        }
    }
}

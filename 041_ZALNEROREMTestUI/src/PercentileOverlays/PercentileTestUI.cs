/*
 * Draws a speech-map test as a measured curve plus a reference curve, and keeps two percentile
 * overlays in step with them. Either constructor builds both overlays from the test's percentile
 * data, puts the reference curve on the independent panel when one is given, and colors the
 * curves. UpdateCurve then smooths the measured and reference points into data and reference_data
 * and redraws. ShowAsHL switches between SPL and HL by pointing the curves at converted copies of
 * those lists, passes the same conversion values to both overlays, and reruns the update.
 * RemoveCurves and DettachPercentiles undo the chart and overlay attachments.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZenveNo.HitRemCommon;
using ZALNERO.REM.TestData;
using ZALNERO.REM.TestUI;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.HitRemCommon.PercentileAnalysis.UI;

namespace PercentileOverlays
{
	/// <summary>
	/// The test data passed in must be a SpeechMapTest, because both constructors and
	/// UpdateCurveProcess cast to it; any other test type raises InvalidCastException.
	/// </summary>
	internal class PercentileTestUI : TestUI
	{
		/// <summary>
		/// Static, so every PercentileTestUI instance shares this one lock, and smoothing runs for
		/// only one of them at a time.
		/// </summary>
		private static readonly object lock_proc = new object();

		/// <summary>
		/// Placed on the independent panel when one is given. Otherwise it is made from the main
		/// curve's chart, and here it gets neither a data list nor an AddCurve call.
		/// </summary>
		private readonly Curve ReferenceCurve;

		/// <summary>
		/// Smoothed SPL points of the measured data. The main curve shows this list directly in SPL
		/// view and a converted copy in HL view.
		/// </summary>
		private List<XYPoint> data = new List<XYPoint>();
		/// <summary>
		/// Smoothed SPL points of the test's ReferenceData, shown by ReferenceCurve in the same way
		/// as data.
		/// </summary>
		private List<XYPoint> reference_data = new List<XYPoint>();
		/// <summary>
		/// Only the print constructor changes this; when it is false, the main curve is taken off
		/// its chart.
		/// </summary>
		private readonly bool printSpl = true;
		private readonly REMChart testPanel;
		private readonly CoordinateSystem CoordinateSystem;
        private readonly PercentileAnalysisOverlay PercentileAnalysisOverlay;
	    private readonly PercentileAnalysisOverlay MeasuredDataPercentileOverlay;

		/// <summary>
		/// Screen constructor. The overlay view is attached only when an independent panel exists,
		/// while the measured-data view is always attached to the main curve's own chart. Both
		/// views take the base's current conversion values and HL flag.
		/// </summary>
		public PercentileTestUI(ZALNERO.REM.TestData.TestData TestData, Curve guiElement, REMChart IndependetTestPanel, CoordinateSystem CoordinateSystem, FilledCurveExtendedManager filledCurveExtendedManager, FilledCurveExtendedManager MeasuredDataFilledCurveExtendedManager) : base(TestData, guiElement)
		{
			this.PercentileAnalysisOverlay = new PercentileAnalysisOverlay((((SpeechMapTest) TestData).PercentileAnalysisData),
			                                                               PercentileAnalysisOverlay.ViewType.Overlay);
            if (IndependetTestPanel != null)
                this.PercentileAnalysisOverlay.Attach(IndependetTestPanel, CoordinateSystem, filledCurveExtendedManager);
			this.PercentileAnalysisOverlay.ConversionSPLtoHL = this.conversionValuesSPLtoHL;
			this.PercentileAnalysisOverlay.ShowAsHL = this.showAsHL;
			this.MeasuredDataPercentileOverlay = new PercentileAnalysisOverlay((((SpeechMapTest)TestData).PercentileAnalysisData), PercentileAnalysisOverlay.ViewType.MeasuredData);
			this.MeasuredDataPercentileOverlay.Attach(this.curve.Parent, this.curve.CoordinateSystem, MeasuredDataFilledCurveExtendedManager);
			this.MeasuredDataPercentileOverlay.ConversionSPLtoHL = this.conversionValuesSPLtoHL;
			this.MeasuredDataPercentileOverlay.ShowAsHL = this.showAsHL;

			this.testPanel = IndependetTestPanel;
			this.CoordinateSystem = CoordinateSystem;
			this.curve.DataList = this.data;
			if (this.testPanel != null)
			{
				this.ReferenceCurve = this.testPanel.NewCurve<LineCurve>();
				this.ReferenceCurve.CoordinateSystem = this.CoordinateSystem;
				this.ReferenceCurve.DataList = this.reference_data;
				this.testPanel.AddCurve(this.ReferenceCurve);				
			}
			else
			{
				this.ReferenceCurve = this.curve.Parent.NewCurve<LineCurve>();
			}

			// With no measurements yet, the label text and the first smoothing are skipped; a
			// later UpdateCurve fills the curves.
			if (this.TestData.MeasurementData.Count > 0)
			{
				((LineCurve)this.curve).CurveTextMarker.Text = this.TestData.GetCurveHandleString();
				this.UpdateCurve();
			}

			// Color the curve (also if overlay, but coded to gray)
			if (this.testData.ColorAsOverlay)
				this.curve.Color = Color.Gray;
			else
				this.curve.Color = Color.FromArgb(this.testData.CurveColor);


            // Copied after the color choice above, so the reference line matches the measured
            // line, including gray for overlays.
            this.ReferenceCurve.Color = curve.Color;
		}

		/// <summary>
		/// Print constructor with the same overlays, but the reference curve uses the main curve's
		/// coordinate system and the CoordinateSystem field stays unset. UpdateCurve runs here even
		/// with no measurements.
		/// </summary>
		public PercentileTestUI(ZALNERO.REM.TestData.TestData TestData, Curve guiElement, int printnumber, bool PrintSPL, REMChart IndependetTestPanel, FilledCurveExtendedManager filledCurveExtendedManager, FilledCurveExtendedManager MeasuredDataFilledCurveExtendedManager) : base(TestData, guiElement, printnumber)
		{
			this.PercentileAnalysisOverlay = new PercentileAnalysisOverlay(((SpeechMapTest)TestData).PercentileAnalysisData, PercentileAnalysisOverlay.ViewType.Overlay);
			if (IndependetTestPanel != null)
                this.PercentileAnalysisOverlay.Attach(IndependetTestPanel, this.curve.CoordinateSystem, filledCurveExtendedManager);
			this.PercentileAnalysisOverlay.ConversionSPLtoHL = this.conversionValuesSPLtoHL;
			this.PercentileAnalysisOverlay.ShowAsHL = this.showAsHL;
			this.MeasuredDataPercentileOverlay = new PercentileAnalysisOverlay(((SpeechMapTest)TestData).PercentileAnalysisData, PercentileAnalysisOverlay.ViewType.MeasuredData);
			this.MeasuredDataPercentileOverlay.Attach(this.curve.Parent, this.curve.CoordinateSystem, MeasuredDataFilledCurveExtendedManager);
			this.MeasuredDataPercentileOverlay.ConversionSPLtoHL = this.conversionValuesSPLtoHL;
			this.MeasuredDataPercentileOverlay.ShowAsHL = this.showAsHL;

			this.testPanel = IndependetTestPanel;
			this.printSpl = PrintSPL;
			this.curve.DataList = this.data;
			if (this.testPanel != null)
			{
				this.ReferenceCurve = this.testPanel.NewCurve<LineCurve>();
				this.ReferenceCurve.CoordinateSystem = this.curve.CoordinateSystem;
				this.ReferenceCurve.DataList = this.reference_data;
				this.testPanel.AddCurve(this.ReferenceCurve);
			}
			else
				this.ReferenceCurve = this.curve.Parent.NewCurve<LineCurve>();
			if (!this.printSpl)
                this.curve.Parent.RemoveCurve(this.curve);

            if (this.testData.ColorAsOverlay)
                this.curve.Color = Color.Gray;
            else
                this.curve.Color = Color.FromArgb(this.testData.CurveColor);
			this.UpdateCurve();
		}

		public Curve GetReferenceCurve()
		{
			return this.ReferenceCurve;
		}

		/// <summary>
		/// tick selects HL (true) or SPL (false), and converValues are stored for every later
		/// conversion. Example: SPL to HL points both curves at converted lists, and HL to SPL
		/// points them back at data and reference_data.
		/// </summary>
		public override void ShowAsHL(bool tick, double[] converValues)
		{
			conversionValuesSPLtoHL = converValues;
			// Data lists are swapped only when switching from SPL to HL or when returning to SPL;
			// a repeated HL request leaves them to ApplyHLConversion in UpdateCurveProcess.
			if ((showAsHL == false) || (tick == false))
			{
				if (tick)
				{
                    if (this.curve != null)
                        this.curve.DataList = this.ConvertSPLtoHL(this.data);
					if (this.ReferenceCurve != null)
						this.ReferenceCurve.DataList = this.ConvertSPLtoHL(this.reference_data);
				}
				else
				{
                    if (this.curve != null)
                        this.curve.DataList = this.data;
					if (this.ReferenceCurve != null)
						this.ReferenceCurve.DataList = this.reference_data;
				}
			}

			// Set only after the swap check above, so that check still sees the previous view.
			showAsHL = tick;
			this.PercentileAnalysisOverlay.ConversionSPLtoHL = conversionValuesSPLtoHL;
			this.PercentileAnalysisOverlay.ShowAsHL = tick;
			this.MeasuredDataPercentileOverlay.ConversionSPLtoHL = conversionValuesSPLtoHL;
			this.MeasuredDataPercentileOverlay.ShowAsHL = tick;

			this.UpdateCurveProcess();
		}

		/// <summary>
		/// Clears the lists the two curves currently point at (in HL view, the ones ConvertSPLtoHL
		/// returned), then empties both overlays.
		/// </summary>
		public override void ClearCurve()
		{
			this.curve.DataList.Clear();
			this.ReferenceCurve.DataList.Clear();
			this.PercentileAnalysisOverlay.ClearCurve();
			this.MeasuredDataPercentileOverlay.ClearCurve();
		}

		/// <summary>
		/// The main curve's parent must be a REMChart or the cast throws. The overlay view is
		/// detached from testPanel, which is null when no panel was given. The measured-data view
		/// is detached from the main chart it was attached to.
		/// </summary>
		public override void RemoveCurves()
		{
			REMChart chart = (REMChart)this.curve.Parent;
			this.ClearCurve();
			if (this.testPanel != null)
				this.testPanel.RemoveCurve(this.ReferenceCurve);
			chart.RemoveCurve(this.curve);
			this.PercentileAnalysisOverlay.Dettach(this.testPanel);
			this.MeasuredDataPercentileOverlay.Dettach(chart);
		}

		public override sealed void UpdateCurve()
		{
			this.UpdateCurveProcess();
		}

		/// <summary>
		/// Does nothing while the curve is missing or has no chart. Under the shared lock it
		/// recolors, resmooths both sources with the test's smoothing index, converts for HL view
		/// if needed, copies hide state and color to the reference curve, and signals both curves
		/// to redraw. The empty catch discards any exception, so the steps after a failing one are
		/// left undone for that call.
		/// </summary>
		private void UpdateCurveProcess()
		{
			if (this.curve == null) return;
			if (this.curve.Parent == null) return;

			lock (lock_proc)
			{
				try
				{
					if (this.testData.ColorAsOverlay)
						this.curve.Color = Color.Gray;
					else
						this.curve.Color = Color.FromArgb(this.testData.CurveColor);

					HITREMTools.SmoothData(this.testData.Settings.SmoothingIndex, this.testData.MeasurementData, ref this.data);
					HITREMTools.SmoothData(this.testData.Settings.SmoothingIndex, ((SpeechMapTest)this.testData).ReferenceData, ref this.reference_data);

					// Runs after smoothing, so in HL view the curves get a conversion of the
					// current contents of data and reference_data.
					this.ApplyHLConversion();

					this.curve.Hidden = this.testData.HideCurve;
					this.ReferenceCurve.Hidden = this.testData.HideCurve;
					this.ReferenceCurve.Color = this.curve.Color;
					this.curve.DataChanged();
					this.ReferenceCurve.DataChanged();
				}
				catch { }
			}
		}

		public override void AddRemoveCurves(bool showAsGain)
		{
		}

		public override void HighlightAdditionalCurve(Curve curve, bool highlight)
		{
		}


		/// <summary>
		/// Highlighting gives both lines the same look: width 3 and a marked text box with orange
		/// fill at alpha 50. Un-highlighting returns both to width 1 and a frame not listed on the
		/// legend, leaving FillColor as it was. Both text colors follow the main curve's color.
		/// </summary>
		public override bool HighlightCurve
		{
			set
			{
				if (value)
				{
					((LineCurve)this.curve).LineWidth = 3;
					((LineCurve)this.curve).CurveTextMarker.Marked = true;
					((LineCurve)this.curve).CurveTextMarker.FillColor = System.Drawing.Color.FromArgb(50, Color.Orange);
					((LineCurve)this.curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.StringWithMarkedFrame;
					((LineCurve)this.curve).CurveTextMarker.TextColor = this.curve.Color;

					((LineCurve)this.ReferenceCurve).LineWidth = 3;
					((LineCurve)this.ReferenceCurve).CurveTextMarker.Marked = true;
					((LineCurve)this.ReferenceCurve).CurveTextMarker.FillColor = System.Drawing.Color.FromArgb(50, Color.Orange);
					((LineCurve)this.ReferenceCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.StringWithMarkedFrame;
					((LineCurve)this.ReferenceCurve).CurveTextMarker.TextColor = this.curve.Color;
				}
				else
				{
					((LineCurve)this.curve).LineWidth = 1;
					((LineCurve)this.curve).CurveTextMarker.Marked = false;
					((LineCurve)this.curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.StringWithColorFrameNotListedOnLegend;
					((LineCurve)this.curve).CurveTextMarker.TextColor = this.curve.Color;

					((LineCurve)this.ReferenceCurve).LineWidth = 1;
					((LineCurve)this.ReferenceCurve).CurveTextMarker.Marked = false;
					((LineCurve)this.ReferenceCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.StringWithColorFrameNotListedOnLegend;
					((LineCurve)this.ReferenceCurve).CurveTextMarker.TextColor = this.curve.Color;
				}
			}
		}

		/// <summary>
		/// The reference curve is the only extra curve reported; both constructor branches assign
		/// it.
		/// </summary>
		public override Curve[] GetAdditionalCurves()
		{
			return new Curve[] { ReferenceCurve };
		}


		/// <summary>
		/// Uses the same detach targets as RemoveCurves, but removes and clears no curve.
		/// </summary>
		public override void DettachPercentiles()
		{
			this.PercentileAnalysisOverlay.Dettach(this.testPanel);
			this.MeasuredDataPercentileOverlay.Dettach(this.curve.Parent);
		}

		public override bool CurveTextMarkerVisible
		{
			get
			{
				return ((LineCurve)curve).TextMarkerVisible;
			}
		}

		/// <summary>
		/// Only the main curve can be reported as highlighted. It must be visible, have a parent
		/// chart that still contains it, and have a marked text marker.
		/// </summary>
		public override Curve HighlightedCurve
		{
			get
			{
				if (this.curve != null && !curve.Hidden 
					&& this.curve.Parent != null
					&& this.curve.Parent.CurveExist(this.curve) 
					&& ((LineCurve)curve).CurveTextMarker.Marked)
					return this.curve;

				return null;
			}
		}
		
		/// <summary>
		/// Converts SPL to HL into new lists; does nothing in SPL view.
		/// </summary>
		private void ApplyHLConversion()
		{
            if (showAsHL == false) return;

            if (this.curve != null)
                this.curve.DataList = this.ConvertSPLtoHL(this.data);
            if (this.ReferenceCurve != null)
                this.ReferenceCurve.DataList = this.ConvertSPLtoHL(this.reference_data);
		}

    }
}

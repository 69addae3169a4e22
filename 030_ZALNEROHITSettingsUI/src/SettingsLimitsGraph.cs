/*
 * Lets the user set a low and a high limit for each of 21 fixed frequencies from 100 Hz to 10 kHz,
 * both as rows of numeric controls and as draggable markers on a chart with a logarithmic
 * frequency axis. The rows' LowLimitChange/HighLimitChange events reach
 * OnLowLimitChange/OnHighLimitChange, which replace or insert the marker at that frequency, while
 * dragging a marker writes its Y back into the row; the updating flags make the marker handlers
 * ignore moves made during a row update. Each marker list is kept sorted by frequency and
 * index-aligned with its limit curve, which either follows the markers (line mode) or is flattened
 * (dots mode). The measuring constructor runs a test through TestLogic, draws its curve and
 * samples it at the 21 frequencies, so the Up/Down buttons can snap limits to the measurement.
 * Callers read the result from the public properties after the form closes.
 */
namespace ZALNERO.HIT.SettingsUI
{
	using System;
	using System.Collections.Generic;
	using ZenveNo.UI;
	using System.Windows.Forms;
	using ZenveNo;
    using System.Drawing;
	using ZenveNo.MelleFen;
	using ZenveNo.GeneralSuiteAndModuleInterface;
	using ZALNERO.HIT.MainLogic;
	using ZALNERO.HIT.TestData;
	using ZALNERO.HIT.HITCommon;

	/// <summary>
	/// Summary description for LimitsGraph.
	/// </summary>
	public class SettingsLimitsGraph : ZenveNo.UI.GradientForm
	{
		#region Constructors, Destructors, Initialize
		
		/// <summary>
		/// Builds the form with the impedance defaults (limits 50 and 140 on a 40 to 150 axis) and
		/// no preset limits; SetLimitRanges is not called, so the field values set just below are
		/// the ones used.
		/// </summary>
		public SettingsLimitsGraph()
		{
			frequencies = new List<int>();
			frequencyLimits = new List<SettingsFrequencyLowHighLimit>();

			lowerMarkers = new List<PointMarker>();
			upperMarkers = new List<PointMarker>();
            titleText = Properties.Resource.textLimitsCurve;

			lowerLimitsResult = new Dictionary<int, double>();
			upperLimitsResult = new Dictionary<int, double>();
			measuredValues = new Dictionary<int, double>();

			axisMax = 150;
			axisMin = 40;
			defaultHighLimit=140;
			defaultLowLimit=50;

			testType = HITTestTypes.ImpedanceMode;
			// Must run before the graph and row set-up, because it creates the chart and group
			// boxes they add to.
			InitializeComponent();

            Text = Properties.Resource.textCaption;
			lowerMarkerMoved += new MarkerMovedDelegate(OnLowerMarkerMoved);
			upperMarkerMoved += new MarkerMovedDelegate(OnUpperMarkerMoved);

			
			// Order matters: InitializeGraph creates coordinateSystem and both limit curves, which
			// CreateLimitControls then fills, and the rows can only be indexed once frequencies is
			// filled.
			InitializeFrequencies();
			InitializeGraph();
			CreateLimitControls();
			LocalizeTexts();
		}

		private void LocalizeTexts()
		{
			Text = Properties.Resource.textGraphLimits;
			labelFrequency.Text = Properties.Resource.textFrequency;
			labelHigh.Text	= Properties.Resource.textHigh;
			labelLow.Text	= Properties.Resource.textLow;

			labelNegative.Text	= Properties.Resource.textNegative;
			labelPositive.Text	= Properties.Resource.textPositive;
			labelStep.Text	= Properties.Resource.textStep;

			groupBoxFrequencyLimits.Text	= Properties.Resource.textFrequencyLimits;
			groupBoxFrequencyOffset.Text	= Properties.Resource.textFrequencyOffset;


			groupBoxHighLimit.Text	= Properties.Resource.textHighLimit;
			groupBoxLowLimit.Text	= Properties.Resource.textLowLimit;

			radioHighDots.Text	= Properties.Resource.textDots;
			radioHighLine.Text	= Properties.Resource.textLine;
			radioLowDots.Text	= Properties.Resource.textDots;
			radioLowLine.Text	= Properties.Resource.textLine;
			buttonClearHigh.Text	= Properties.Resource.textClearAll;
			buttonResetHigh.Text	= Properties.Resource.textReset;
			buttonClearLow.Text	= Properties.Resource.textClearAll;
			buttonResetLow.Text	= Properties.Resource.textReset;
		}

		/// <summary>
		/// Opens the form on existing limits for a given test type without measuring, so OK is
		/// enabled at once.
		/// </summary>
		public SettingsLimitsGraph(Dictionary<int, double> lowerLimits, Dictionary<int, double> upperLimits, bool showLowerLimitLine, bool showUpperLimitLine, int negativeFrequencyOffset, int positiveFrequencyOffset, int stepFrequencyOffset, HITTestTypes testType)
		{
			frequencies = new List<int>();
			frequencyLimits = new List<SettingsFrequencyLowHighLimit>();

			lowerMarkers = new List<PointMarker>();
			upperMarkers = new List<PointMarker>();
			titleText = Properties.Resource.textLimitsCurve;

			lowerLimitsResult = new Dictionary<int, double>();
			upperLimitsResult = new Dictionary<int, double>();
			measuredValues = new Dictionary<int, double>();

			axisMax = 150;
			axisMin = 40;
			defaultHighLimit = 140;
			defaultLowLimit = 50;
			// Overwritten below once the designer code has run; SetLimitRanges needs the real test
			// type before the graph is built.
			this.testType = HITTestTypes.ImpedanceMode;

			InitializeComponent();

			Text = Properties.Resource.textCaption;
			this.buttonOk.Enabled = true;

			lowerMarkerMoved += new MarkerMovedDelegate(OnLowerMarkerMoved);
			upperMarkerMoved += new MarkerMovedDelegate(OnUpperMarkerMoved);

			this.testType = testType;

			// Sets the defaults and axis range from testType, which InitializeGraph (ticks) and
			// CreateLimitControls (starting marker heights) read.
			SetLimitRanges();
			InitializeFrequencies();
			InitializeGraph();
			CreateLimitControls();

			int l = -1;

			// Each key must be one of the 21 standard frequencies; any other key gives IndexOf -1
			// and the list indexer throws ArgumentOutOfRangeException. Frequencies missing from
			// the dictionary keep the default limit.
			foreach (KeyValuePair<int, double> pair in lowerLimits)
			{
				l = frequencies.IndexOf(pair.Key);
				frequencyLimits[l].LowerLimit = pair.Value;
				frequencyLimits[l].UpdateLowLimit();
			}

			foreach (KeyValuePair<int, double> pair in upperLimits)
			{
				l = frequencies.IndexOf(pair.Key);
				frequencyLimits[l].HighLimit = pair.Value;
				frequencyLimits[l].UpdateHighLimit();
			}

			// Setting Checked raises the CheckedChanged handlers when the value changes, so the
			// curves are rebuilt from the markers (line) or flattened (dots) to match the stored
			// choice.
			if (showLowerLimitLine)
			{
				this.radioLowLine.Checked = true;
			}
			else
			{
				this.radioLowDots.Checked = true;
			}

			if (showUpperLimitLine)
			{
				this.radioHighLine.Checked = true;
			}
			else
			{
				this.radioHighDots.Checked = true;
			}

			// These texts are parsed back with Convert.ToInt32 by the offset properties.
			this.textBoxNegative.Text = negativeFrequencyOffset.ToString();
			this.textBoxPositive.Text = positiveFrequencyOffset.ToString();
			this.textBoxStep.Text = stepFrequencyOffset.ToString();
		}

		/// <summary>
		/// Same as the previous constructor, but also measures the given ear through TestLogic and
		/// shows the live curve; OK is left to OnMeasurementEnded to enable.
		/// </summary>
		public SettingsLimitsGraph(TestLogic testlogic, EarSide side, Dictionary<int, double> lowerLimits, Dictionary<int, double> upperLimits, bool showLowerLimitLine, bool showUpperLimitLine, int negativeFrequencyOffset, int positiveFrequencyOffset, int stepFrequencyOffset, HITTestTypes testType)
		{
			frequencies = new List<int>();
			frequencyLimits = new List<SettingsFrequencyLowHighLimit>();

			lowerMarkers = new List<PointMarker>();
			upperMarkers = new List<PointMarker>();
			titleText = Properties.Resource.textLimitsCurve;

			lowerLimitsResult = new Dictionary<int, double>();
			upperLimitsResult = new Dictionary<int, double>();
			measuredValues = new Dictionary<int, double>();

			axisMax = 150;
			axisMin = 40;
			defaultHighLimit = 140;
			defaultLowLimit = 50;
			this.testType = HITTestTypes.ImpedanceMode;

			InitializeComponent();

			Text = Properties.Resource.textCaption;

			lowerMarkerMoved += new MarkerMovedDelegate(OnLowerMarkerMoved);
			upperMarkerMoved += new MarkerMovedDelegate(OnUpperMarkerMoved);

			testLogic = testlogic;
			this.testType = testType;

			SetLimitRanges();
			InitializeFrequencies();
			InitializeGraph();
			CreateLimitControls();

			int l = -1;

			foreach (KeyValuePair<int, double> pair in lowerLimits)
			{
				l = frequencies.IndexOf(pair.Key);
				frequencyLimits[l].LowerLimit = pair.Value;
				frequencyLimits[l].UpdateLowLimit();
			}

			foreach (KeyValuePair<int, double> pair in upperLimits)
			{
				l = frequencies.IndexOf(pair.Key);
				frequencyLimits[l].HighLimit = pair.Value;
				frequencyLimits[l].UpdateHighLimit();
			}

			if (showLowerLimitLine)
			{
				this.radioLowLine.Checked = true;
			}
			else
			{
				this.radioLowDots.Checked = true;
			}

			if (showUpperLimitLine)
			{
				this.radioHighLine.Checked = true;
			}
			else
			{
				this.radioHighDots.Checked = true;
			}

			this.textBoxNegative.Text = negativeFrequencyOffset.ToString();
			this.textBoxPositive.Text = positiveFrequencyOffset.ToString();
			this.textBoxStep.Text = stepFrequencyOffset.ToString();

			// Subscribed before StartForCurveLimits so the first TestCreated event cannot be
			// missed; OnMeasurementEnded removes all three handlers again.
			testlogic.TestCreatedEvent += new TestCreatedDelegate(OnTestCreated);
			testlogic.UpdateTestCurveEvent += new UpdateTestCurveDelegate(OnUpdateTestCurve);
			testlogic.MeasurementEndedEvent += new MeasurementEndedDelagate(OnMeasurementEnded);

			testlogic.StartForCurveLimits(side);
		}

		/// <summary>
		/// Runs on whatever thread TestLogic raises it from; Invoke marshals the call synchronously
		/// onto the UI thread before any control is touched.
		/// </summary>
		void OnMeasurementEnded(bool wasStopped)
		{
			if (this.InvokeRequired)
			{
				MethodInvoker d = new MethodInvoker(delegate { OnMeasurementEnded(wasStopped); });
				this.Invoke(d);
			}
			else
			{
				{
					this.buttonOk.Enabled = true;
					// Removing a newly built delegate works because delegates compare equal by
					// target and method. OnTestCreated must have run first, since measurementCurve
					// is read here to sample the final data.
					testLogic.TestCreatedEvent -= new TestCreatedDelegate(OnTestCreated);
					testLogic.UpdateTestCurveEvent -= new UpdateTestCurveDelegate(OnUpdateTestCurve);
					testLogic.MeasurementEndedEvent -= new MeasurementEndedDelagate(OnMeasurementEnded);

					SetMeasurementLimit(measurementCurve.DataList);
				}
			}
		}

		/// <summary>
		/// Only tells the chart curve that its data list changed so it redraws; the points
		/// themselves come from the list bound in OnTestCreated.
		/// </summary>
		void OnUpdateTestCurve(TestData td)
		{
			measurementCurve.DataChanged();
		}

		/// <summary>
		/// Creates the live curve in the test's colour, bound to the test's MeasurementData, and
		/// clears any earlier samples so the Up/Down buttons cannot snap to stale values.
		/// </summary>
		void OnTestCreated(HITTestTypes hitTestType, TestData td)
		{
			measurementCurve = chart.NewCurve<LineCurve>();
			measurementCurve.CoordinateSystem = coordinateSystem;
			measurementCurve.Color = System.Drawing.Color.FromArgb(td.CurveColor);
            measurementCurve.LineWidth = 2f;
			measurementCurve.LineStyle = LineStyle.Continuous;
			measurementCurve.TextMarkerVisible = false;
			measurementCurve.DataList = td.MeasurementData;
			testData = td;
			chart.AddCurve(measurementCurve);

			measuredValues.Clear();

			chart.UpdateUi();
		}
		#endregion

		/// <summary>
		/// The 21 frequencies in ascending order; the index of a frequency here is also its row
		/// index in frequencyLimits and its starting index in each marker list.
		/// </summary>
		private void InitializeFrequencies()
		{
			frequencies.Add(100);
			frequencies.Add(125);
			frequencies.Add(160);
			frequencies.Add(200);
			frequencies.Add(250);
			frequencies.Add(315);
			frequencies.Add(400);
			frequencies.Add(500);
			frequencies.Add(630);
			frequencies.Add(800);
			frequencies.Add(1000);
			frequencies.Add(1250);
			frequencies.Add(1600);
			frequencies.Add(2000);
			frequencies.Add(2500);
			frequencies.Add(3150);
			frequencies.Add(4000);
			frequencies.Add(5000);
			frequencies.Add(6300);
			frequencies.Add(8000);
			frequencies.Add(10000);
		}

		/// <summary>
		/// Creates one limit row plus a lower and an upper marker per frequency, all starting at
		/// the default limits, then seeds each limit curve with one point per marker so curve and
		/// marker indices match.
		/// </summary>
		private void CreateLimitControls()
		{
            var low = (double)defaultLowLimit ;
            var high = (double)defaultHighLimit ;
			// Rows are placed 27 pixels apart from y = 60; the tab index is derived from y, e.g.
			// the first row gets 100 + 60/30 = 102 and the third (y = 114) gets 103.
			int y = 60;

			foreach (int freq in frequencies)
			{
				SettingsFrequencyLowHighLimit frequencyLimit = new SettingsFrequencyLowHighLimit(freq, low, high);
				frequencyLimit.Location = new System.Drawing.Point(18, y);
				frequencyLimit.TabIndex = 100 + y / 30;
				frequencyLimit.TabStop = true;

				frequencyLimit.LowLimitChange += new LimitChange(OnLowLimitChange);
				frequencyLimit.HighLimitChange += new LimitChange(OnHighLimitChange);
				frequencyLimit.LowLimitClear += new LimitClear(OnLowLimitClear);
				frequencyLimit.HighLimitClear += new LimitClear(OnHighLimitClear);
				groupBoxFrequencyLimits.Controls.Add(frequencyLimit);
				y = y + 27;
				frequencyLimits.Add(frequencyLimit);

				PointMarker marker = chart.NewPointMarker(false, true, ContentAlignment.MiddleCenter);
				marker.CoordinateSystem = coordinateSystem;
				marker.Position = new XYPoint(Convert.ToDouble(freq), low);
				marker.PointSize = 8;
				marker.PointType = PointType.Circle;
				chart.AddMarker(marker);
				lowerMarkers.Add(marker);
				marker.MarkerMoved += this.lowerMarkerMoved;

				PointMarker marker2 = chart.NewPointMarker(false, true, ContentAlignment.MiddleCenter);
				marker2.CoordinateSystem = coordinateSystem;
				marker2.Position = new XYPoint(Convert.ToDouble(freq), high);
				marker2.PointSize = 8;
				marker2.PointType = PointType.Circle;
				chart.AddMarker(marker2);
				upperMarkers.Add(marker2);
				marker2.MarkerMoved += this.upperMarkerMoved;

			}

			foreach (PointMarker marker in lowerMarkers)
			{
				lowerLimitCurve.DataList.Add(new XYPoint(marker.Position.X, marker.Position.Y));
			}

			foreach (PointMarker marker2 in upperMarkers)
			{
				upperLimitCurve.DataList.Add(new XYPoint(marker2.Position.X, marker2.Position.Y));
			}
		}

		/// <summary>
		/// Rebuilds the lower marker for freq from the row's current LowerLimit: an existing marker
		/// at that frequency is replaced in place, otherwise a new one is inserted after the last
		/// marker with a smaller frequency, keeping the list sorted.
		/// </summary>
		private void OnLowLimitChange(int freq)
		{
			// Locks are taken curve first, then markers, the same order as in OnLowLimitClear.
			lock (lowerLimitCurve)
			{
				lock (lowerMarkers)
				{
					// Makes OnLowerMarkerMoved ignore any move events raised while the new marker
					// is created and positioned.
					updatingLowerMarker = true;

					int j = -1;
					int d = this.frequencies.IndexOf(freq);
					int i = this.FindMarkerIndex(lowerMarkers, Convert.ToDouble(freq));

					// Markers are sorted, so j ends as the index of the last one below freq, or -1
					// if none. Example: with 500 Hz cleared, a change at 500 finds i = -1 and j =
					// 6 (the 400 Hz marker), so the point goes in at index 7.
					foreach (PointMarker marker in lowerMarkers)
					{
						if (marker.Position.X < freq)
						{
							j = lowerMarkers.IndexOf(marker);
						}
					}

					double low = this.frequencyLimits[d].LowerLimit;
					PointMarker point = chart.NewPointMarker(false, true, ContentAlignment.MiddleCenter);
					point.CoordinateSystem = coordinateSystem;
					point.Position = new XYPoint(Convert.ToDouble(freq), low);
					point.PointSize = 8;
					point.PointType = PointType.Circle;
					chart.AddMarker(point);
					point.MarkerMoved += lowerMarkerMoved;
					
					if (i >= 0)
					{
						// In dots mode the existing curve point is left at its flattened Y.
						if (this.radioLowLine.Checked == true)
						{
							lowerLimitCurve.DataList[i] = new XYPoint(Convert.ToDouble(freq), low);
						}
						chart.RemoveMarker(lowerMarkers[i]);
						lowerMarkers[i] = point;
					}
					else
					{
                        if (this.radioLowLine.Checked == true)
						{
							lowerLimitCurve.DataList.Insert(j + 1, new XYPoint(Convert.ToDouble(freq), low));
						}
                        else
						{
							// Inserting a point even in dots mode keeps the curve index-aligned
							// with the markers; Y 0 matches what LowDotsCheckedChanged uses.
							lowerLimitCurve.DataList.Insert(j + 1, new XYPoint(Convert.ToDouble(freq), 0));
						}
						lowerMarkers.Insert(j + 1, point);
					}
				}
			}
			// Cleared after both locks are released and before the redraw.
			updatingLowerMarker = false;
			chart.UpdateUi();
		}

		/// <summary>
		/// Mirror of OnLowLimitChange for the upper markers; in dots mode an inserted curve point
		/// gets Y 200, the value HighDotsCheckedChanged uses.
		/// </summary>
		private void OnHighLimitChange(int freq)
		{
			lock (upperLimitCurve)
			{
				lock (upperMarkers)
				{
					updatingUpperMarker = true;

					int j = -1;
					int d = this.frequencies.IndexOf(freq);
					int i = this.FindMarkerIndex(upperMarkers, Convert.ToDouble(freq));

					foreach (PointMarker marker in upperMarkers)
					{
						if (marker.Position.X < freq)
						{
							j = upperMarkers.IndexOf(marker);
						}
					}
					double high = this.frequencyLimits[d].HighLimit;
					PointMarker point = chart.NewPointMarker(false, true, ContentAlignment.MiddleCenter);
					point.CoordinateSystem = coordinateSystem;
					point.Position = new XYPoint(Convert.ToDouble(freq), high);
					point.PointSize = 8;
					point.PointType = PointType.Circle;
					chart.AddMarker(point);
					point.MarkerMoved += this.upperMarkerMoved;

					if (i >= 0)
					{
                        if (this.radioHighLine.Checked == true)
						{
							upperLimitCurve.DataList[i] = new XYPoint(Convert.ToDouble(freq), high);
						}
						chart.RemoveMarker(upperMarkers[i]);
						upperMarkers[i] = point;
					}
					else
					{
                        if (this.radioHighLine.Checked == true)
						{
							upperLimitCurve.DataList.Insert(j + 1, new XYPoint(Convert.ToDouble(freq), high));
						}
                        else
						{
							upperLimitCurve.DataList.Insert(j + 1, new XYPoint(Convert.ToDouble(freq), 200));
						}
						upperMarkers.Insert(j + 1, point);
					}
				}
			}
			updatingUpperMarker = false;
			chart.UpdateUi();
		}

		/// <summary>
		/// Removes the curve point and marker at exactly this frequency, relying on both lists
		/// sharing an index; nothing happens if no marker has that X. The row's own value is not
		/// touched here.
		/// </summary>
		private void OnLowLimitClear(int freq)
		{
			lock (lowerLimitCurve)
			{
				lock (lowerMarkers)
				{
					int k = -1;
					foreach (PointMarker marker in lowerMarkers)
					{
						if (marker.Position.X == freq)
						{
							k = lowerMarkers.IndexOf(marker);
							break;
						}
					}
					if (k >= 0)
					{
						lowerLimitCurve.DataList.Remove(lowerLimitCurve.DataList[k]);
						chart.RemoveMarker(lowerMarkers[k]);
						lowerMarkers.Remove(lowerMarkers[k]);
					}
				}
			}
			chart.UpdateUi();
		}
		private void OnHighLimitClear(int freq)
		{
			lock (upperLimitCurve)
			{
				lock (upperMarkers)
				{
					int k = -1;
					foreach (PointMarker marker in upperMarkers)
					{
						if (marker.Position.X == freq)
						{
							k = upperMarkers.IndexOf(marker);
							break;
						}
					}
					if (k >= 0)
					{
						upperLimitCurve.DataList.Remove(upperLimitCurve.DataList[k]);
						chart.RemoveMarker(upperMarkers[k]);
						upperMarkers.Remove(upperMarkers[k]);
					}
				}
			}
			chart.UpdateUi();
		}

		/// <summary>
		/// Creates the coordinate system and both limit curves and scales the axes; testType and
		/// the axis range must be set beforehand.
		/// </summary>
		private void InitializeGraph()
		{
			coordinateSystem = chart.NewCoordinateSystem();
			lowerLimitCurve = chart.NewCurve<LineCurve>();
			upperLimitCurve = chart.NewCurve<LineCurve>();

			int i;
			double[] tick = new double[12];
			// Twelve evenly spaced Y ticks from axisMin to axisMax in integer arithmetic;
			// multiplying before dividing keeps the steps exact for the shown ranges, e.g. 40 +
			// i*110/11 gives 40, 50, ..., 150 and 0 + i*11/11 gives 0, 1, ..., 11.
			for (i = 0; i < 12; i++)
			{
				tick[i] = axisMin + i * (axisMax - axisMin) / (12 - 1);
			}
			// x-axis
			coordinateSystem.XAxis.Logarithmic = true;
			// The log axis runs to 12000 so the 10 kHz markers sit inside the plot.
			coordinateSystem.XAxis.Min = 100;
			coordinateSystem.XAxis.Max = 12000;
			coordinateSystem.XAxis.SetUnits(Properties.Resource.textKiloHz, 1);
			coordinateSystem.XAxis.Logarithmic = true;
			coordinateSystem.XAxis.LabelFormat = "0.#E0 Hz";
			coordinateSystem.XAxis.OrderIndex = -1;
			coordinateSystem.XAxis.AddCustomLabel(125, "125 Hz");
			coordinateSystem.XAxis.AddCustomLabel(250, "250 Hz");
			coordinateSystem.XAxis.AddCustomLabel(500, "500 Hz");
			coordinateSystem.XAxis.AddCustomLabel(1000, "1 kHz");
			coordinateSystem.XAxis.AddCustomLabel(2000, "2 kHz");
			coordinateSystem.XAxis.AddCustomLabel(4000, "4 kHz");
			coordinateSystem.XAxis.AddCustomLabel(8000, "8 kHz");
			coordinateSystem.XAxis.AddCustomLabel(10000, "10 kHz");
			coordinateSystem.XAxis.AddGridLines(LineStyle.Continuous, new double[] { 125, 250, 500, 1000, 2000, 4000, 8000, 10000});

			// y-axis
			coordinateSystem.YAxis.Min = tick[0];
			coordinateSystem.YAxis.Max = tick[11];
			coordinateSystem.YAxis.AddGridLines(LineStyle.Dashed, tick);
			coordinateSystem.YAxis.AddMultipleLabels(5, tick);

			// Only CurrentMode is labelled in milliamperes; every other type, including those with
			// the 0 to 11 range, shows dB.
			if (testType == HITTestTypes.CurrentMode)
			{
				coordinateSystem.YAxis.SetUnits(ZALNERO.HIT.HITCommon.Properties.Resource.textMilliAmpere, 1);
			}
			else
			{
                coordinateSystem.YAxis.SetUnits(Properties.Resource.textdB, 1);
			}

			chart.TitleText = titleText;

			lowerLimitCurve.CoordinateSystem = coordinateSystem;
			upperLimitCurve.CoordinateSystem = coordinateSystem;

			chart.AddCurve(1, lowerLimitCurve);
			chart.AddCurve(2, upperLimitCurve);

			chart.UpdateUi();
		}

		/// <summary>
		/// Handles a drag of a lower marker to p. The marker must stay below the upper marker at
		/// the same frequency: a drag above it is undone by moving the marker to 0.01 under the
		/// upper one and returning. Otherwise the curve follows in line mode and the row's
		/// LowerLimit takes p.Y. Example: upper at 140 and a drag to 145 at 1000 Hz puts the marker
		/// at 139.99; a drag to 75 sets row 10 to 75.
		/// </summary>
		private void OnLowerMarkerMoved(XYPoint p)
		{
			if (updatingLowerMarker == true)
			{
				return;
			}

			// Convert.ToInt32 rounds the marker's X to the nearest integer, which must be one of
			// the standard frequencies to yield a valid row index.
			int j = frequencies.IndexOf(Convert.ToInt32(p.X));
			int i = this.FindMarkerIndex(lowerMarkers, p.X);
			int k = this.FindMarkerIndex(upperMarkers, p.X);

			if (i == -1)
			{
				return;
			}
			if (k >= 0)
			{
				if (p.Y > upperMarkers[k].Position.Y)
				{
					lowerMarkers[i].Position = new XYPoint(p.X, upperMarkers[k].Position.Y - 0.01);
					return;
				}
			}

            if (this.radioLowLine.Checked == true)
			{
				lowerLimitCurve.DataList[i] = p;
			}

			frequencyLimits[j].LowerLimit = p.Y;

			chart.UpdateUi();
		}

		/// <summary>
		/// Mirror of OnLowerMarkerMoved: the upper marker must stay above the lower one at the same
		/// frequency, and a drag below it puts the marker 0.01 above the lower marker.
		/// </summary>
		private void OnUpperMarkerMoved(XYPoint p)
		{
			if (updatingUpperMarker == true)
			{
				return;
			}
			int j = this.frequencies.IndexOf(Convert.ToInt32(p.X));
			int i = this.FindMarkerIndex(lowerMarkers, p.X);
			int k = this.FindMarkerIndex(upperMarkers, p.X);

			if (k == -1)
			{
				return;
			}
			if (i >= 0)
			{
				if (p.Y < lowerMarkers[i].Position.Y)
				{
					upperMarkers[k].Position = new XYPoint(p.X, lowerMarkers[i].Position.Y + 0.01);
					return;
				}
			}

            if (this.radioHighLine.Checked == true)
			{
                upperLimitCurve.DataList[k] = p;
			}

			frequencyLimits[j].HighLimit = p.Y;

			chart.UpdateUi();
		}

		
		/// <summary>
		/// Puts every row's low limit back to the default for the current test type, e.g. 0 for
		/// AmplifierMode.
		/// </summary>
		private void ResetLowClick(object sender, EventArgs e)
		{
			foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
			{
				frequencyLimit.LowerLimit = defaultLowLimit;
				frequencyLimit.UpdateLowLimit();
			}
		}

		private void ResetHighClick(object sender, EventArgs e)
		{
			foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
			{
				frequencyLimit.HighLimit = defaultHighLimit;
				frequencyLimit.UpdateHighLimit();
			}
		}
		
		/// <summary>
		/// Copies each row's limits into the result dictionaries keyed by frequencies[i], which
		/// relies on rows having been added in the same order as frequencies.
		/// </summary>
		private void OkClick(object sender, EventArgs e)
		{
			lowerLimitsResult.Clear();
			upperLimitsResult.Clear();
			for (int i = 0; i < frequencyLimits.Count; i++)
			{
				lowerLimitsResult.Add(frequencies[i], frequencyLimits[i].LowerLimit);
				upperLimitsResult.Add(frequencies[i], frequencyLimits[i].HighLimit);
			}

			this.Close();
		}

		/// <summary>
		/// Runs whenever this radio button's state changes, checked or unchecked, and flattens
		/// every lower curve point to Y 0 while keeping its X.
		/// </summary>
		private void LowDotsCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < lowerLimitCurve.DataList.Count; i++)
			{
				lowerLimitCurve.DataList[i] = new XYPoint(lowerLimitCurve.DataList[i].X, 0);
			}

			chart.UpdateUi();
		}

		/// <summary>
		/// Runs on any state change of the line button and copies every marker position back into
		/// the curve; the curve must hold at least as many points as there are markers.
		/// </summary>
		private void LowLineCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < lowerMarkers.Count; i++)
			{
				lowerLimitCurve.DataList[i] = new XYPoint(lowerMarkers[i].Position.X, lowerMarkers[i].Position.Y);
			}

			chart.UpdateUi();
		}
		private void HighDotsCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < upperLimitCurve.DataList.Count; i++)
			{
				upperLimitCurve.DataList[i] = new XYPoint(upperLimitCurve.DataList[i].X, 200);
			}

			chart.UpdateUi();
		}

		private void HighLineCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < upperMarkers.Count; i++)
			{
				upperLimitCurve.DataList[i] = new XYPoint(upperMarkers[i].Position.X, upperMarkers[i].Position.Y);
			}

			chart.UpdateUi();
		}
		/// <summary>
		/// Returns the index of the first marker whose X, rounded to an integer, equals the rounded
		/// frequency, or -1 if none does; e.g. a marker at 999.6 matches 1000.
		/// </summary>
		private int FindMarkerIndex(IList<PointMarker> markers, double frequency)
		{
			int k = -1;
			foreach (PointMarker marker in markers)
			{

				if (Convert.ToInt32(marker.Position.X) == Convert.ToInt32(frequency))
				{
					k = markers.IndexOf(marker);
					break;
				}

			}
			return k;
		}


		/// <summary>
		/// Clears the lower limit on every row; the markers themselves are removed in
		/// OnLowLimitClear.
		/// </summary>
		private void ClearLowClick(object sender, EventArgs e)
		{
			foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
			{
				frequencyLimit.ClearLowerLimit();
			}
		}

		private void ClearHighClick(object sender, EventArgs e)
		{
			foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
			{
				frequencyLimit.ClearHighLimit();
			}
		}

		/// <summary>
		/// Built from the markers, not the rows, so a cleared frequency is absent from the result.
		/// Keys are the rounded marker X values; the one-marker-per-frequency rule keeps Add from
		/// meeting a duplicate key.
		/// </summary>
		public Dictionary<int, double> LowerFrequencyLimits
		{
			get
			{
				Dictionary<int, double> freqLowerLimits = new Dictionary<int, double>();
				foreach (PointMarker marker in lowerMarkers)
				{
					freqLowerLimits.Add(Convert.ToInt32(marker.Position.X), marker.Position.Y);
				}
				return freqLowerLimits;

			}
		}

		public Dictionary<int, double> UpperFrequencyLimits
		{
			get
			{
				Dictionary<int, double> freqHigherLimits = new Dictionary<int, double>();
				foreach (PointMarker marker in upperMarkers)
				{
					freqHigherLimits.Add(Convert.ToInt32(marker.Position.X), marker.Position.Y);
				}
				return freqHigherLimits;
			}
		}

		/// <summary>
		/// Convert.ToInt32 throws FormatException for text that is not an integer, including an
		/// empty box.
		/// </summary>
		public int NegativeFrequencyOffset
		{
			get
			{
				return Convert.ToInt32(textBoxNegative.Text);
			}
		}

		public int PositiveFrequencyOffset
		{
			get
			{
				return Convert.ToInt32(textBoxPositive.Text);
			}
		}

		public int StepFrequencyOffset
		{
			get
			{
				return Convert.ToInt32(textBoxStep.Text);
			}
		}

		public bool ShowHighLimitLine
		{
			get
			{
				return radioHighLine.Checked;
			}
		}

		public bool ShowLowerLimitLine
		{
			get
			{
				return radioLowLine.Checked;
			}
		}

		/// <summary>
		/// The first press, while measuredValues holds a sample for all 21 frequencies, sets every
		/// high limit to the measured value plus 1 (92.4 becomes 93.4); later presses add 1. The
		/// flag is set in both branches, so a press before the measurement completes also rules out
		/// the snap later.
		/// </summary>
		private void HigherUpClick(object sender, EventArgs e)
		{
			if (this.upperLimitAdjusted == false && measuredValues.Count == frequencyLimits.Count)
			{
				this.upperLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					// measuredValues is keyed by the standard frequency, which equals the row
					// frequency.
					frequencyLimit.HighLimit = measuredValues[frequencyLimit.Frequency] + 1;
					frequencyLimit.UpdateHighLimit();
				}
			}
			else
			{
				this.upperLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					frequencyLimit.HighLimit = frequencyLimit.HighLimit + 1;
					frequencyLimit.UpdateHighLimit();
				}
			}
		}

		/// <summary>
		/// The first press with a full measurement sets every high limit to the measured value
		/// itself; later presses subtract 1.
		/// </summary>
		private void HigherDownClick(object sender, EventArgs e)
		{
			if (this.upperLimitAdjusted == false && measuredValues.Count == frequencyLimits.Count)
			{
				this.upperLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					frequencyLimit.HighLimit = measuredValues[frequencyLimit.Frequency];
					frequencyLimit.UpdateHighLimit();
				}
			}
			else
			{
				this.upperLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					frequencyLimit.HighLimit = frequencyLimit.HighLimit - 1;
					frequencyLimit.UpdateHighLimit();
				}
			}
		}

		/// <summary>
		/// The first press with a full measurement sets every low limit to the measured value minus
		/// 1; later presses add 1.
		/// </summary>
		private void LowerUpClick(object sender, EventArgs e)
		{
			if (this.lowerLimitAdjusted == false && measuredValues.Count == frequencyLimits.Count)
			{
				this.lowerLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					frequencyLimit.LowerLimit = measuredValues[frequencyLimit.Frequency] - 1;
					frequencyLimit.UpdateLowLimit();
				}
			}
			else
			{
				this.lowerLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					frequencyLimit.LowerLimit = frequencyLimit.LowerLimit + 1;
					frequencyLimit.UpdateLowLimit();
				}
			}
		}

		/// <summary>
		/// The first press with a full measurement sets every low limit to the measured value;
		/// later presses subtract 1.
		/// </summary>
		private void LowerDownClick(object sender, EventArgs e)
		{
			if (this.lowerLimitAdjusted == false && measuredValues.Count == frequencyLimits.Count)
			{
				this.lowerLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					frequencyLimit.LowerLimit = measuredValues[frequencyLimit.Frequency];
					frequencyLimit.UpdateLowLimit();
				}
			}
			else
			{
				this.lowerLimitAdjusted = true;
				foreach (SettingsFrequencyLowHighLimit frequencyLimit in frequencyLimits)
				{
					frequencyLimit.LowerLimit = frequencyLimit.LowerLimit - 1;
					frequencyLimit.UpdateLowLimit();
				}
			}
		}

		/// <summary>
		/// Copies the points into a new black curve and samples it at each standard frequency into
		/// measuredValues. The points must be in ascending X order: for each frequency the first
		/// point at or above it is compared with the point before it, and the nearer one's Y is
		/// kept, with a tie going to the earlier point. Example: at 1000 Hz with points (980, 60)
		/// and (1030, 62), 30 is not less than 20, so 60 is stored.
		/// </summary>
		public void SetMeasurementLimit(IList<XYPoint> curve)
		{
			measurementCurve = chart.NewCurve<LineCurve>();

			foreach (XYPoint point in curve)
			{
				measurementCurve.DataList.Add(point);
			}

			measurementCurve.CoordinateSystem = this.coordinateSystem;
			measurementCurve.Color = Color.Black;
			measurementCurve.LineWidth = 2;

			chart.AddCurve(measurementCurve);

			measuredValues.Clear();
			foreach (int freq in frequencies)
			{
				// A first point already at or above freq is compared with itself, and its own Y is
				// taken.
				if (measurementCurve.DataList.Count > 0)
				{
					XYPoint temp = measurementCurve.DataList[0];
					foreach (XYPoint point in measurementCurve.DataList)
					{
						if (point.X >= freq)
						{

							if ((point.X - freq) < (freq - temp.X))
							{

								// The key is freq, not the chosen point's X. If the curve
								// ends below freq, nothing is added for that frequency.
								measuredValues.Add(freq, point.Y);
							}
							else
							{
								measuredValues.Add(freq, temp.Y);
							}
							break;
						}
						temp = point;
					}
				}
			}

			chart.UpdateUi();
		}

		private void FrequencyLimitsEnter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Chooses default limits and axis range per test type. Impedance and unknown types use
		/// 50/140 on 40 to 150; amplifier and full-on gain use 0/90 on -10 to 100; the LDL, ULDL,
		/// NDCM and current modes use 0/10 on 0 to 11.
		/// </summary>
		private void SetLimitRanges()
		{
			switch (this.testType)
			{
				case HITTestTypes.ImpedanceMode:
					defaultHighLimit = 140;
					defaultLowLimit = 50;

					axisMax = 150;
					axisMin = 40;
					break;
				case HITTestTypes.AmplifierMode:
				case HITTestTypes.FullOnGainMode:
					defaultHighLimit = 90;
					defaultLowLimit = 0;

					axisMax = 100;
					axisMin = -10;
					break;
				case HITTestTypes.LDLMode:
				case HITTestTypes.ULDLMode:
				case HITTestTypes.NDCM:
				case HITTestTypes.CurrentMode:
					defaultHighLimit = 10;
					defaultLowLimit = 0;

					axisMax = 11;
					axisMin = 0;
					break;
				default:
					defaultHighLimit = 140;
					defaultLowLimit = 50;

					axisMax = 150;
					axisMin = 40;
					break;
			}
		}

		/// <summary>
		/// Stops any running measurement before closing; OnClosing then calls StopMeasurement once
		/// more.
		/// </summary>
		private void CancelClick(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			if (this.testLogic != null)
			{
				this.testLogic.StopMeasurement();
			}

			this.Close();
		}

		/// <summary>
		/// Every close, including after OK, stops a measurement started by the measuring
		/// constructor.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (this.testLogic != null)
			{
				this.testLogic.StopMeasurement();
			}
            base.OnClosing(e);
		}

		#region Dispose, InitializeComponent

		/// <remarks>
		/// Clean up any resources being used.
		/// </remarks>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <remarks>
		///	Required method for Designer support - do not modify
		///	the contents of this method with the code editor.
		/// </remarks>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsLimitsGraph));
			this.chart = new Chart();
			this.labelFrequency = new ZenveNo.UI.Label();
			this.labelHigh = new ZenveNo.UI.Label();
			this.labelLow = new ZenveNo.UI.Label();
			this.groupBoxLowLimit = new ZenveNo.UI.GroupBox();
			this.buttonLowerUp = new ZenveNo.UI.Button();
			this.buttonLowerDown = new ZenveNo.UI.Button();
			this.radioLowLine = new ZenveNo.UI.RadioButton();
			this.buttonClearLow = new ZenveNo.UI.Button();
			this.radioLowDots = new ZenveNo.UI.RadioButton();
			this.buttonResetLow = new ZenveNo.UI.Button();
			this.radioHighLine = new ZenveNo.UI.RadioButton();
			this.radioHighDots = new ZenveNo.UI.RadioButton();
			this.buttonClearHigh = new ZenveNo.UI.Button();
			this.buttonResetHigh = new ZenveNo.UI.Button();
			this.buttonOk = new ZenveNo.UI.Button();
			this.buttonCancel = new ZenveNo.UI.Button();
			this.groupBoxFrequencyOffset = new ZenveNo.UI.GroupBox();
			this.labelOffsetUnit1 = new ZenveNo.UI.Label();
			this.labelOffsetUnit2 = new ZenveNo.UI.Label();
			this.textBoxStep = new ZenveNo.UI.TextBox();
			this.textBoxPositive = new ZenveNo.UI.TextBox();
			this.textBoxNegative = new ZenveNo.UI.TextBox();
			this.labelStep = new ZenveNo.UI.Label();
			this.labelPositive = new ZenveNo.UI.Label();
			this.labelNegative = new ZenveNo.UI.Label();
			this.groupBoxFrequencyLimits = new ZenveNo.UI.GroupBox();
			this.groupBoxHighLimit = new ZenveNo.UI.GroupBox();
			this.buttonHigherUp = new ZenveNo.UI.Button();
			this.buttonHigherDown = new ZenveNo.UI.Button();
			this.groupBoxLowLimit.SuspendLayout();
			this.groupBoxFrequencyOffset.SuspendLayout();
			this.groupBoxFrequencyLimits.SuspendLayout();
			this.groupBoxHighLimit.SuspendLayout();
			this.SuspendLayout();
			// 
			// chart
			// 
			this.chart.BackColor = System.Drawing.Color.White;
			this.chart.CurvesInFront = false;
			this.chart.CustomMargin = new System.Windows.Forms.Padding(-1);
			this.chart.Earside = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left;
			this.chart.ForceGdiDrawing = false;
			resources.ApplyResources(this.chart, "m6FpcHe971");
			this.chart.LockMarkerToMouse = null;
			this.chart.Name = "m6FpcHe971";
			this.chart.ShowCoordinateSystems = true;
			this.chart.ShowGridLines = true;
			this.chart.TitleText = "";
			this.chart.TitleTextColor = System.Drawing.Color.Black;
			this.chart.TitleTextFont = new System.Drawing.Font("Arial", 14F);
			// 
			// labelFrequency
			// 
			resources.ApplyResources(this.labelFrequency, "rqDy8YHB9G");
			this.labelFrequency.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelFrequency.BorderWidth = 1F;
			this.labelFrequency.Name = "rqDy8YHB9G";
			this.labelFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelHigh
			// 
			resources.ApplyResources(this.labelHigh, "hjUyuXVkpR");
			this.labelHigh.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelHigh.BorderWidth = 1F;
			this.labelHigh.Name = "hjUyuXVkpR";
			this.labelHigh.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelLow
			// 
			resources.ApplyResources(this.labelLow, "uOZyJ47gTb");
			this.labelLow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelLow.BorderWidth = 1F;
			this.labelLow.Name = "uOZyJ47gTb";
			this.labelLow.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBoxLowLimit
			// 
			this.groupBoxLowLimit.CaptionFormat = ZenveNo.UI.Wrap.Middle;
			this.groupBoxLowLimit.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxLowLimit.Controls.Add(this.buttonLowerUp);
			this.groupBoxLowLimit.Controls.Add(this.buttonLowerDown);
			this.groupBoxLowLimit.Controls.Add(this.radioLowLine);
			this.groupBoxLowLimit.Controls.Add(this.buttonClearLow);
			this.groupBoxLowLimit.Controls.Add(this.radioLowDots);
			this.groupBoxLowLimit.Controls.Add(this.buttonResetLow);
			resources.ApplyResources(this.groupBoxLowLimit, "O91ytuamwF");
			this.groupBoxLowLimit.MakeRoomForImage = false;
			this.groupBoxLowLimit.Name = "O91ytuamwF";
			this.groupBoxLowLimit.TabStop = false;
			// 
			// buttonLowerUp
			// 
			this.buttonLowerUp.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonLowerUp, "Dviy9rb3IC");
			this.buttonLowerUp.Name = "Dviy9rb3IC";
			this.buttonLowerUp.Click += new System.EventHandler(this.LowerUpClick);
			// 
			// buttonLowerDown
			// 
			this.buttonLowerDown.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonLowerDown, "pcqy7xjdCm");
			this.buttonLowerDown.Name = "pcqy7xjdCm";
			this.buttonLowerDown.Click += new System.EventHandler(this.LowerDownClick);
			// 
			// radioLowLine
			// 
			resources.ApplyResources(this.radioLowLine, "hf6ylF8Kln");
			this.radioLowLine.Checked = true;
			this.radioLowLine.ForeColor = System.Drawing.Color.White;
			this.radioLowLine.Name = "hf6ylF8Kln";
			this.radioLowLine.TabStop = true;
			this.radioLowLine.UseVisualStyleBackColor = true;
			this.radioLowLine.CheckedChanged += new System.EventHandler(this.LowLineCheckedChanged);
			// 
			// buttonClearLow
			// 
			this.buttonClearLow.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonClearLow, "PuDy2m3wdb");
			this.buttonClearLow.Name = "PuDy2m3wdb";
			this.buttonClearLow.Click += new System.EventHandler(this.ClearLowClick);
			// 
			// radioLowDots
			// 
			resources.ApplyResources(this.radioLowDots, "KdOyA2napD");
			this.radioLowDots.ForeColor = System.Drawing.Color.White;
			this.radioLowDots.Name = "KdOyA2napD";
			this.radioLowDots.TabStop = true;
			this.radioLowDots.UseVisualStyleBackColor = true;
			this.radioLowDots.CheckedChanged += new System.EventHandler(this.LowDotsCheckedChanged);
			// 
			// buttonResetLow
			// 
			this.buttonResetLow.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonResetLow, "vH1yrlZ6BJ");
			this.buttonResetLow.Name = "vH1yrlZ6BJ";
			this.buttonResetLow.Click += new System.EventHandler(this.ResetLowClick);
			// 
			// radioHighLine
			// 
			resources.ApplyResources(this.radioHighLine, "HeOyi310D8");
			this.radioHighLine.Checked = true;
			this.radioHighLine.ForeColor = System.Drawing.Color.White;
			this.radioHighLine.Name = "HeOyi310D8";
			this.radioHighLine.TabStop = true;
			this.radioHighLine.UseVisualStyleBackColor = true;
			this.radioHighLine.CheckedChanged += new System.EventHandler(this.HighLineCheckedChanged);
			// 
			// radioHighDots
			// 
			resources.ApplyResources(this.radioHighDots, "EPZybC89RQ");
			this.radioHighDots.ForeColor = System.Drawing.Color.White;
			this.radioHighDots.Name = "EPZybC89RQ";
			this.radioHighDots.TabStop = true;
			this.radioHighDots.UseVisualStyleBackColor = true;
			this.radioHighDots.CheckedChanged += new System.EventHandler(this.HighDotsCheckedChanged);
			// 
			// buttonClearHigh
			// 
			this.buttonClearHigh.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonClearHigh, "htuyBirRft");
			this.buttonClearHigh.Name = "htuyBirRft";
			this.buttonClearHigh.Click += new System.EventHandler(this.ClearHighClick);
			// 
			// buttonResetHigh
			// 
			this.buttonResetHigh.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonResetHigh, "Blyy1DIsmh");
			this.buttonResetHigh.Name = "Blyy1DIsmh";
			this.buttonResetHigh.Click += new System.EventHandler(this.ResetHighClick);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOk, "FPLOCy6sT9");
			this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
			this.buttonOk.Name = "FPLOCy6sT9";
			this.buttonOk.Click += new System.EventHandler(this.OkClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonCancel, "idtyxHfsVP");
			this.buttonCancel.Name = "idtyxHfsVP";
			this.buttonCancel.Click += new System.EventHandler(this.CancelClick);
			// 
			// groupBoxFrequencyOffset
			// 
			this.groupBoxFrequencyOffset.CaptionFormat = ZenveNo.UI.Wrap.Middle;
			this.groupBoxFrequencyOffset.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxFrequencyOffset.Controls.Add(this.labelOffsetUnit1);
			this.groupBoxFrequencyOffset.Controls.Add(this.labelOffsetUnit2);
			this.groupBoxFrequencyOffset.Controls.Add(this.textBoxStep);
			this.groupBoxFrequencyOffset.Controls.Add(this.textBoxPositive);
			this.groupBoxFrequencyOffset.Controls.Add(this.textBoxNegative);
			this.groupBoxFrequencyOffset.Controls.Add(this.labelStep);
			this.groupBoxFrequencyOffset.Controls.Add(this.labelPositive);
			this.groupBoxFrequencyOffset.Controls.Add(this.labelNegative);
			resources.ApplyResources(this.groupBoxFrequencyOffset, "QVoypPuKY7");
			this.groupBoxFrequencyOffset.MakeRoomForImage = false;
			this.groupBoxFrequencyOffset.Name = "QVoypPuKY7";
			this.groupBoxFrequencyOffset.TabStop = false;
			// 
			// labelOffsetUnit1
			// 
			resources.ApplyResources(this.labelOffsetUnit1, "UNXyywqb59");
			this.labelOffsetUnit1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelOffsetUnit1.BorderWidth = 1F;
			this.labelOffsetUnit1.Name = "UNXyywqb59";
			this.labelOffsetUnit1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelOffsetUnit2
			// 
			resources.ApplyResources(this.labelOffsetUnit2, "MfXyhtmI1h");
			this.labelOffsetUnit2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelOffsetUnit2.BorderWidth = 1F;
			this.labelOffsetUnit2.Name = "MfXyhtmI1h";
			this.labelOffsetUnit2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxStep
			// 
			this.textBoxStep.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxStep.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxStep, "XVryEvluVx");
			this.textBoxStep.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxStep.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxStep.Name = "XVryEvluVx";
			this.textBoxStep.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// textBoxPositive
			// 
			this.textBoxPositive.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxPositive.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxPositive, "BjKygV5rEK");
			this.textBoxPositive.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxPositive.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxPositive.Name = "BjKygV5rEK";
			this.textBoxPositive.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// textBoxNegative
			// 
			this.textBoxNegative.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxNegative.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxNegative, "EDHyq2196M");
			this.textBoxNegative.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxNegative.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxNegative.Name = "EDHyq2196M";
			this.textBoxNegative.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// labelStep
			// 
			resources.ApplyResources(this.labelStep, "BeXyCDdNWt");
			this.labelStep.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelStep.BorderWidth = 1F;
			this.labelStep.Name = "BeXyCDdNWt";
			this.labelStep.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelPositive
			// 
			resources.ApplyResources(this.labelPositive, "vawy3RpAP9");
			this.labelPositive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelPositive.BorderWidth = 1F;
			this.labelPositive.Name = "vawy3RpAP9";
			this.labelPositive.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelNegative
			// 
			resources.ApplyResources(this.labelNegative, "dIjy6EdS1Z");
			this.labelNegative.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelNegative.BorderWidth = 1F;
			this.labelNegative.Name = "dIjy6EdS1Z";
			this.labelNegative.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBoxFrequencyLimits
			// 
			this.groupBoxFrequencyLimits.CaptionFormat = ZenveNo.UI.Wrap.Middle;
			this.groupBoxFrequencyLimits.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxFrequencyLimits.Controls.Add(this.labelFrequency);
			this.groupBoxFrequencyLimits.Controls.Add(this.labelLow);
			this.groupBoxFrequencyLimits.Controls.Add(this.labelHigh);
			resources.ApplyResources(this.groupBoxFrequencyLimits, "zNQyQJoOEi");
			this.groupBoxFrequencyLimits.MakeRoomForImage = false;
			this.groupBoxFrequencyLimits.Name = "zNQyQJoOEi";
			this.groupBoxFrequencyLimits.TabStop = false;
			this.groupBoxFrequencyLimits.Enter += new System.EventHandler(this.FrequencyLimitsEnter);
			// 
			// groupBoxHighLimit
			// 
			this.groupBoxHighLimit.CaptionFormat = ZenveNo.UI.Wrap.Middle;
			this.groupBoxHighLimit.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxHighLimit.Controls.Add(this.buttonHigherUp);
			this.groupBoxHighLimit.Controls.Add(this.buttonHigherDown);
			this.groupBoxHighLimit.Controls.Add(this.buttonClearHigh);
			this.groupBoxHighLimit.Controls.Add(this.buttonResetHigh);
			this.groupBoxHighLimit.Controls.Add(this.radioHighDots);
			this.groupBoxHighLimit.Controls.Add(this.radioHighLine);
			resources.ApplyResources(this.groupBoxHighLimit, "qSyyfWaDUO");
			this.groupBoxHighLimit.MakeRoomForImage = false;
			this.groupBoxHighLimit.Name = "qSyyfWaDUO";
			this.groupBoxHighLimit.TabStop = false;
			// 
			// buttonHigherUp
			// 
			this.buttonHigherUp.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonHigherUp, "obiynHhsRx");
			this.buttonHigherUp.Name = "obiynHhsRx";
			this.buttonHigherUp.Click += new System.EventHandler(this.HigherUpClick);
			// 
			// buttonHigherDown
			// 
			this.buttonHigherDown.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonHigherDown, "IusyahPP8q");
			this.buttonHigherDown.Name = "IusyahPP8q";
			this.buttonHigherDown.Click += new System.EventHandler(this.HigherDownClick);
			// 
			// SettingsLimitsGraph
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.chart);
			this.Controls.Add(this.groupBoxHighLimit);
			this.Controls.Add(this.groupBoxFrequencyLimits);
			this.Controls.Add(this.groupBoxFrequencyOffset);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBoxLowLimit);
			this.Name = "SettingsLimitsGraph";
			this.ShowIcon = false;
			this.groupBoxLowLimit.ResumeLayout(false);
			this.groupBoxLowLimit.PerformLayout();
			this.groupBoxFrequencyOffset.ResumeLayout(false);
			this.groupBoxFrequencyOffset.PerformLayout();
			this.groupBoxFrequencyLimits.ResumeLayout(false);
			this.groupBoxFrequencyLimits.PerformLayout();
			this.groupBoxHighLimit.ResumeLayout(false);
			this.groupBoxHighLimit.PerformLayout();
			this.ResumeLayout(false);

		}

        #endregion 
        #endregion
        
		/// <summary>
		/// Set by the constructors and SetLimitRanges; used for new rows and markers and by the
		/// Reset buttons.
		/// </summary>
		private int defaultLowLimit;
		/// <summary>
		/// The Y axis range; the ticks in InitializeGraph are derived from it.
		/// </summary>
		private int axisMin;
		private int axisMax;
		private int defaultHighLimit;

		/// <summary>
		/// The 21 standard frequencies; index i here is row i in frequencyLimits.
		/// </summary>
		private IList<int> frequencies;
		private IList<SettingsFrequencyLowHighLimit> frequencyLimits;
		private CoordinateSystem coordinateSystem;
		/// <summary>
		/// Sorted by frequency and index-aligned with lowerLimitCurve.DataList; entries are removed
		/// on clear and inserted or replaced on change.
		/// </summary>
		private IList<PointMarker> lowerMarkers;
		private IList<PointMarker> upperMarkers;

		private Curve lowerLimitCurve;
		private Curve upperLimitCurve;
		/// <summary>
		/// Replaced by SetMeasurementLimit once the measurement ends.
		/// </summary>
		private LineCurve measurementCurve;

		private MarkerMovedDelegate lowerMarkerMoved;
		private MarkerMovedDelegate upperMarkerMoved;

		private System.ComponentModel.IContainer components = null;

		private string titleText;


		Dictionary<int, double> lowerLimitsResult;
		Dictionary<int, double> upperLimitsResult;
		/// <summary>
		/// Measurement Y per standard frequency, filled by SetMeasurementLimit and cleared by
		/// OnTestCreated; the Up/Down snap needs one entry for each of the 21 frequencies.
		/// </summary>
		Dictionary<int, double> measuredValues;

		/// <summary>
		/// True while OnLowLimitChange or OnHighLimitChange rebuilds a marker, so the marker-moved
		/// handlers return at once.
		/// </summary>
		private bool updatingLowerMarker;
		private bool updatingUpperMarker;
		/// <summary>
		/// Set by the first press of the matching Up/Down pair; from then on those buttons step by
		/// 1 instead of snapping to the measurement.
		/// </summary>
		private bool lowerLimitAdjusted;
		private bool upperLimitAdjusted;

		private HITTestTypes testType;
		/// <summary>
		/// Only set by the measuring constructor; null otherwise, which the cancel and close paths
		/// check before stopping.
		/// </summary>
		private TestLogic testLogic;
		private TestData testData;

		private ZenveNo.MelleFen.Chart chart;
		private ZenveNo.UI.Label labelFrequency;
		private ZenveNo.UI.Label labelHigh;
		private ZenveNo.UI.Label labelLow;
		private ZenveNo.UI.GroupBox groupBoxLowLimit;
		private ZenveNo.UI.Button buttonOk;
		private ZenveNo.UI.Button buttonCancel;
		private ZenveNo.UI.RadioButton radioLowLine;
		private ZenveNo.UI.RadioButton radioLowDots;
		private ZenveNo.UI.GroupBox groupBoxFrequencyOffset;
		private ZenveNo.UI.Label labelOffsetUnit1;
		private ZenveNo.UI.Label labelOffsetUnit2;
		private ZenveNo.UI.TextBox textBoxStep;
		private ZenveNo.UI.TextBox textBoxPositive;
		private ZenveNo.UI.TextBox textBoxNegative;
		private ZenveNo.UI.Label labelStep;
		private ZenveNo.UI.Label labelPositive;
		private ZenveNo.UI.Label labelNegative;
		private ZenveNo.UI.Button buttonClearLow;
		private ZenveNo.UI.Button buttonResetLow;
		private ZenveNo.UI.RadioButton radioHighLine;
		private ZenveNo.UI.RadioButton radioHighDots;
		private ZenveNo.UI.Button buttonClearHigh;
		private ZenveNo.UI.Button buttonResetHigh;
		private ZenveNo.UI.GroupBox groupBoxFrequencyLimits;
		private ZenveNo.UI.GroupBox groupBoxHighLimit;
		private ZenveNo.UI.Button buttonLowerUp;
		private ZenveNo.UI.Button buttonLowerDown;
		private ZenveNo.UI.Button buttonHigherUp;
		private ZenveNo.UI.Button buttonHigherDown;
	}
}

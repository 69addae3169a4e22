using System.Collections.Generic;
using System.Windows.Forms;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.REM.MainLogic;
using REMCommon;

namespace ZALNERO.REM.TestUI
{
	/// <summary>
	/// The dual screen's members its other pieces call and no piece holds: the test logic it
	/// follows, its curve views, the coordinate systems of the two charts, the information panel
	/// and the single-frequency slider.
	/// </summary>
	public partial class ContentAreaDualScreen
	{
		/// <summary>
		/// The input level shown on the frequency chart.
		/// </summary>
		private int InputLevel
		{
			get { return leftChart.InputlevelValue; }
		}

		/// <summary>
		/// The screen follows the test logic: its curve, target, limit and FM events come here.
		/// </summary>
		private void ApplyTestLogic(TestLogic newLogic)
		{
			if (newLogic == null)
			{
				return;
			}
			if (testLogic != null)
			{
				testLogic.TestCreatedEvent -= OnTestCreated;
				testLogic.UpdateTestCurveEvent -= UpdateTestCurve;
				testLogic.TestDeletedEvent -= OnTestDeleted;
				testLogic.FreezeCurveEvent -= AddFrozenCurve;
				testLogic.SingleFrequencyEvent -= SetSingleFrequencyCurves;
				testLogic.UCLValueChangedEvent -= UpdateUpperControlLimit;
				testLogic.MesurementEndedEvent -= OnMeasurementEnded;
				testLogic.FMModeChanged -= ApplyFMMode;
			}
			testLogic = newLogic;
			testLogic.TestCreatedEvent += OnTestCreated;
			testLogic.UpdateTestCurveEvent += UpdateTestCurve;
			testLogic.TestDeletedEvent += OnTestDeleted;
			testLogic.FreezeCurveEvent += AddFrozenCurve;
			testLogic.SingleFrequencyEvent += SetSingleFrequencyCurves;
			testLogic.UCLValueChangedEvent += UpdateUpperControlLimit;
			testLogic.MesurementEndedEvent += OnMeasurementEnded;
			testLogic.FMModeChanged += ApplyFMMode;
		}

		/// <summary>
		/// Only tests the dual screen shows are taken; such a test becomes the screen's test.
		/// </summary>
		private bool IsTestSignificantForDualScreen(TestLogic logic)
		{
			if (logic == null || !REMUtility.TestTypeIsInDualScreen(logic.TestSetup.TestType))
			{
				return false;
			}
			ApplyTestLogic(logic);
			return true;
		}

		/// <summary>
		/// The curve view of a test on the chart its group is drawn in.
		/// </summary>
		private TestUI CreateTestUI(ZALNERO.REM.TestData.TestData testData, Chart chart)
		{
			LineCurve curve = chart.NewCurve<LineCurve>();
			curve.CoordinateSystem = GetCoordinateSystem(testData.TestGroup());
			TestUI testUi = new TestUICommon(testData, curve);
			AttachMarkerEvents(curve);
			chart.AddCurve(curve);
			testData.ShowCurveAsGain = false;
			testUi.AddRemoveCurves(false);
			if (IsHlModeActive())
			{
				testUi.ShowAsHL(leftChart.GetReverseYAxis(), GetSplToHlConversion());
			}
			chart.UpdateUi();
			return testUi;
		}

		/// <summary>
		/// The input/output chart (primaryChart) draws the groups it hosts; every other group is
		/// drawn on the frequency chart.
		/// </summary>
		private CoordinateSystem GetCoordinateSystem(MeasurementGroup group)
		{
			if (group == MeasurementGroup.Spl2 || group == MeasurementGroup.TimFTest || group == MeasurementGroup.InputOutput)
			{
				return primaryCoordinates;
			}
			return leftCoordinateSystem;
		}

		private CoordinateSystem GetMeasurementGroupForChart(MeasurementGroup group)
		{
			return GetCoordinateSystem(group);
		}

		/// <summary>
		/// The information panel shows the captions and values, with the comment of the current
		/// test of the ear.
		/// </summary>
		private void ShowCurveInformation(List<string> labels, List<string> values)
		{
			string comment = "";
			if (testLogic != null && testLogic.TestDataSet.CurrentTest != null && testLogic.TestDataSet.CurrentTest.EarSide == mainLogic.CurrentEarSide)
			{
				comment = testLogic.TestDataSet.CurrentTest.CurveComment;
			}
			testInformationPanel.AddLabels(labels, values, comment);
			testInformationPanel.Update();
		}

		private void SetTestInformation(List<string> labels, List<string> values)
		{
			ShowCurveInformation(labels, values);
		}

		private void ShowTestInformationsInCharts(List<string> labels, List<string> values)
		{
			ShowCurveInformation(labels, values);
		}

		private void AddPieceOfTextToInformation(List<string> labels, List<string> values)
		{
			ShowCurveInformation(labels, values);
		}

		private void ActualizeVisibleTestInformations()
		{
			testInformationPanel.RefreshView(false);
		}

		/// <summary>
		/// The client's audiogram (hearing curves) is drawn anew.
		/// </summary>
		private void UpdateAudiogram()
		{
			UpdateHearingCurves();
			leftChart.UpdateUi();
		}

		/// <summary>
		/// The client's UCL curve follows the session's setting and the test.
		/// </summary>
		private void UpdateReferenceCurves()
		{
			if (testLogic == null)
			{
				return;
			}
			List<XYPoint> ucl = testLogic.UCLData;
			if (mainLogic.SessionLogic.UCLCurveEnabled && testLogic.UCLCurveAllowed && ucl != null)
			{
				UpdateUpperControlLimit(true, ucl);
			}
			else if (lineCurve != null)
			{
				UpdateUpperControlLimit(false, null);
			}
		}

		/// <summary>
		/// The manual target snaps to every whole dB of the frequency chart's Y axis.
		/// </summary>
		private List<double> GetValidTargetGains()
		{
			List<double> gains = new List<double>();
			double min = System.Math.Min(leftCoordinateSystem.YAxis.Min, leftCoordinateSystem.YAxis.Max);
			double max = System.Math.Max(leftCoordinateSystem.YAxis.Min, leftCoordinateSystem.YAxis.Max);
			for (double gain = System.Math.Ceiling(min); gain <= max; gain++)
			{
				gains.Add(gain);
			}
			return gains;
		}

		/// <summary>
		/// The frequency slider and its label show the stimulus frequency of the single-frequency
		/// test (rounded to the slider's steps).
		/// </summary>
		private void SetupOutputSlider(int stimulusFrequency)
		{
			int frequency = RoundFrequency(stimulusFrequency);
			if (frequency < frequencySlider.Minimum)
			{
				frequency = frequencySlider.Minimum;
			}
			if (frequency > frequencySlider.Maximum)
			{
				frequency = frequencySlider.Maximum;
			}
			frequencySlider.Value = frequency;
			frequencyLabel.Text = frequency.ToString() + " Hz";
		}

		private void SetChartABLevelSliderForPDTestLogic(int stimulusFrequency)
		{
			SetupOutputSlider(stimulusFrequency);
		}

		private void StimulusFrequencyChanged(int stimulusFrequency)
		{
			SetupOutputSlider(stimulusFrequency);
		}

		/// <summary>
		/// A test view picked elsewhere (the curve list) is selected as a click on its curve
		/// would.
		/// </summary>
		private void TestDataSelected(TestUI testUi)
		{
			SelectTestUi(testUi);
		}

		/// <summary>
		/// The screen paints nothing of its own; the charts draw themselves.
		/// </summary>
		private void OnContentAreaPaint(object sender, PaintEventArgs e)
		{
		}
	}
}

/*
 * Hosts two linked charts and the controls that choose what they show: a response chart in ysSPL
 * (frequency 100 Hz to 12 kHz against level) and an input/output chart in ysLL (input level 35 to
 * 100 against output level). Session and logic events from the main logic singleton can arrive off
 * the UI thread, so handlers re-queue themselves with BeginInvoke before touching controls. Those
 * events drive the rebuild path IsCurrentLogic → OnUpdateTestCurveInformation →
 * ClearTestUI/CreateTestUI, while UpdateTargetData redraws the target curves on its own. The field
 * logic holds whichever sub-logic is active (input/output, response or insertion gain), and every
 * switch goes through RegisterLogicEvents(old, false) and then (new, true) so handlers follow the
 * active logic. Shared state includes the selected curve targetsTestUI, the guide test type
 * eTestType and the pending label position newLabelPosition; Initialize must be called after
 * construction for session events to arrive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using REMCommon;
using ZALNERO.REM;
using ZALNERO.REM.TestData;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.MainLogic;

namespace ZALNERO.REM.TestUI
{
	#region 클래스 : ResponseGainInputOutput
	/// <summary>
	/// 반응/이득 차트와 입출력 차트를 함께 보여주는 컨트롤
	/// </summary>
	public class ResponseGainInputOutput : System.Windows.Forms.UserControl
	{
		#region 멤버 변수
		/// <summary>주된 로직 클래스</summary>
		private ZALNERO.REM.MainLogic.MainLogic mainlogic;
		/// <summary>반응/이득 차트의 배경 곡선</summary>
		private FilledCurve fiicurve;
		/// <summary>입출력 차트의 배경 곡선</summary>
		private FilledCurve fiicurve2;
		/// <summary>반응이득/입출력 로직 클래스</summary>
		private ResponseGainInputOutputLogic lgcResponseGainInputOutput;
		/// <summary>입출력 로직 클래스</summary>
		private InputOutputLogic lgcInputOutput;
		/// <summary>반응성 로직 클래스</summary>
		private REARLogic lgcResponse;
		/// <summary>삽입이득 로직 클래스</summary>
		private REIGLogic lgcInsertionGain;
		/// <summary>현재 사용되고 있는 로직</summary>
		private TestLogic logic;
		/// <summary>현재 선택된 검사의 종류</summary>
		private REMTestType eActiveResponseGainInputOutput;
		/// <summary>화면에 표시된 곡선 목록</summary>
		private List<TestUI> listTestUI = new List<TestUI>();
		/// <summary>마우스로 선택된 곡선의 정보</summary>
		private TestUI targetsTestUI;
		/// <summary>주파수에 대한 좌표계</summary>
		private CoordinateSystem ysSPL;
		/// <summary>입력레벨에 대한 좌표계</summary>
		private CoordinateSystem ysLL;
		/// <summary>커서 가이드선</summary>
		private LineCurve curveResponseGuide;
		/// <summary>
		/// Horizontal crosshair line through the cursor level, drawn on the same chart as
		/// curveResponseGuide, which holds the vertical line.
		/// </summary>
		private LineCurve curveInputGuide;
		/// <summary>
		/// Horizontal line that mirrors the cursor level across the other chart.
		/// </summary>
		private LineCurve curveResponseTargetInputLevelGuide;
		/// <summary>곡선의 정보를 나타내는 마커</summary>
		private TextMarker textMarkerCurveInformation;
		/// <summary>커서 가이드선 표시 여부</summary>
		private bool isCursorVisible = false;
		/// <summary>커서 가이드선을 표시할 검사의 종류</summary>
		private REMTestType eTestType = REMTestType.ResponseGainContinuous;
		/// <summary>마우스의 위치 정보</summary>
		private System.Drawing.Point ptMouse = new System.Drawing.Point( 0, 0 );
		/// <summary>마지막 검사 상태</summary>
		private TestRunningState lastTestState = TestRunningState.NotRunning;
		/// <summary>YaxisOffset keyUp or keyDown</summary>
		private bool isIncreaseYaxisOffset = false;
		/// <summary>
		/// Passed to GetCurveInformationForToolTip when a curve label tooltip opens.
		/// </summary>
		private bool shouldToggleCurve = true;
		/// <summary>
		/// Backing field of CurveLabelsMovable.
		/// </summary>
		private bool bCurveLabelsMovable = false;
		/// <summary>이동된 곡선 라벨의 위치</summary>
		private XYPoint newLabelPosition;
		/// <summary>차트 위에서 마우스 버튼이 눌려 있는지에 대한 값</summary>
		private bool isMouseDownOnChart;
		/// <summary>목표 곡선 목록</summary>
		private List<LineCurve> CurveTargetData = new List<LineCurve>();
		/// <summary>
		/// Information panel assigned from outside through TestInformationControl; it must be set
		/// before the control is shown.
		/// </summary>
		private TestInformations testInformationControl;
		/// <summary>
		/// Last value set through TestInformationVisible, reapplied in OnVisibleChanged after the
		/// panel is re-added.
		/// </summary>
		private bool testInformationVisible;
		/// <summary>단일 주파수 곡선</summary>
		private Curve fiBarCurve;
		/// <summary>
		/// Single-frequency curve on the response chart: a LineCurve or a BarCurve, depending on
		/// how OnSingleFrequency started the run.
		/// </summary>
		private Curve fiBarCurveResponse;
		/// <summary>
		/// Call counter that limits bar-curve redraws in UpdateSingleFrequencyCurve to every fifth
		/// call.
		/// </summary>
		private int interval;

		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.TableLayoutPanel tableLayoutMain;
		private ZenveNo.UI.Panel panelTestCombo;
		private ZenveNo.UI.Panel panelInputOutput;
		private ZenveNo.UI.Panel panelChart;
		private ZenveNo.UI.Panel panelChartResponse;
		/// <summary>
		/// Input/output chart in ysLL, in the right column of the table.
		/// </summary>
		private REMChart chart;
		/// <summary>
		/// Response chart in ysSPL, in the left column, carrying the input-level scroll bar.
		/// </summary>
		private REMChart chartResponse;
		/// <summary>
		/// Holds an index into the octave frequency list, not a frequency in Hz.
		/// </summary>
		private ZenveNo.UI.Slider scrollBarStimulusFrequency;
		private ZenveNo.UI.Label labelStimulusFrequency;
		private ZenveNo.UI.ToolTip toolTip;
		/// <summary>
		/// rbLL shows both the input/output curve and the gain values, rbSPL only the curve, and
		/// rbSPL_LL only the gain values (see CreateTestUI).
		/// </summary>
		private ZenveNo.UI.RadioButton rbLL;
		private ZenveNo.UI.RadioButton rbSPL;
		private ZenveNo.UI.RadioButton rbSPL_LL;
		/// <summary>
		/// Response-chart checkboxes. chechboxLL shows the gain curves of response-gain tests and
		/// the response targets, chechboxSPL_LL shows the main response-gain curves and their
		/// targets, and checkboxSPL shows the insertion-gain curves and targets and also gates
		/// insertion-gain events.
		/// </summary>
		private ZenveNo.UI.CheckBox chechboxLL;
		private ZenveNo.UI.CheckBox chechboxSPL_LL;
		private ZenveNo.UI.CheckBox checkboxSPL;
		#endregion

		#region 생성자 : ResponseGainInputOutput()
		/// <summary>
		/// 이득형 차트,반응형 차트의 생성자
		/// </summary>
		public ResponseGainInputOutput()
		{
			//
			// Windows.Forms Designer에 필요한 자료입니다.
			//
			InitializeComponent();

            // Logic 인스턴스 할당
            this.mainlogic = global::ZALNERO.REM.MainLogic.MainLogic.Instance;

			// Checking the box raises its CheckStateChanged handler, which returns at once because
			// lgcResponseGainInputOutput is still null. The checked state is later read by
			// CreateTestUI and UpdateTargetData.
			this.chechboxSPL_LL.Checked = true;

			// ysSPL and ysLL must exist before UpdateTuningCurve below builds the background bands
			// in them.
			SetupGraph();

			// double.MinValue in both coordinates is the "no pending label move" sentinel;
			// MoveDataLabel checks for it before saving a dragged label position.
			newLabelPosition.X = double.MinValue;
			newLabelPosition.Y = double.MinValue;

			// Input-level changes on the response chart's scroll bar go to the sub-logics. A
			// Y-axis step on the response chart also steps the input/output chart, so the two
			// charts change range together.
			this.chartResponse.InputLevelChanged += new ChartEventDelegate.ChartSelectionHandler( OnScrollMove );
			this.chartResponse.AxisRangeChanged += new ChartSelectionDelegate.AxisRangeChangedEventHandler( OnOffsetYaxisChanged );
			this.chartResponse.TitleText = REMCommon.Properties.Resource.textResponseGainForDual;
			this.chart.TitleText = REMCommon.Properties.Resource.textInputOutputForDual;

			// Runs before any logic is known, so SetupAxisMethod inside returns early and the
			// bands keep the alpha-30 ear colour.
			UpdateTuningCurve();
		}
		#endregion

		/// <summary>
		/// Subscribes to ear-side and session events of the main logic. The handlers are added
		/// without removing earlier ones, so this must be called once, after construction.
		/// </summary>
		public void Initialize()
		{
            // 검사 대상 귀 변경됨(좌, 우)에 대한 이벤트 핸들러
            this.mainlogic.EarSideChangedEvent += new ZALNERO.REM.MainLogic.EarSideChanged(OnEarsideChanged);
            this.mainlogic.SessionLogic.CurrentTestLogicEvent += new ZALNERO.REM.MainLogic.CurrentTestLogicChangedDelegate(OnCurrentTestLogicChanged);
            this.mainlogic.SessionLogic.CombinedScreenStateEvent += new ZALNERO.REM.MainLogic.CombinedScreenChangedDelagate(OnCombinedScreenStateChanged);
			this.mainlogic.SessionLogic.TestRunningStateEvent += new ZALNERO.REM.MainLogic.TestRunningStateChangedDelagate(OnTestRunningStateChanged);
			this.mainlogic.SessionLogic.TargetChangedEvent += new ZALNERO.REM.MainLogic.TargetChangedDelegate(OnTargetChanged);
		}

		/// <summary>
		/// Handler for the combined logic's update event during single-frequency mode. It moves the
		/// single-frequency point on the input/output chart, updates the text markers and keeps the
		/// frequency slider on the current frequency. It returns quietly when OnSingleFrequency has
		/// not created the curves or has already removed them.
		/// </summary>
		private void UpdateSingleFrequencyCurve()
		{
			// The event may come from a non-UI thread, so the call is re-queued asynchronously on
			// the UI thread and this call ends.
			if( this.InvokeRequired )
			{
				object[] pList = {};
				this.BeginInvoke( new ZALNERO.REM.MainLogic.UpdateSingleFrequencyCurve( UpdateSingleFrequencyCurve ), pList );
				return;
			}

			if( fiBarCurve == null )
			{
				return;
			}
			// In the bar form only every fifth call redraws. Interval 0 passes and becomes 1,
			// calls at 1 to 4 only count up, and the call at 5 passes again, so updates land on
			// the 1st, 6th, 11th call and so on. The line form is not throttled.
			if( fiBarCurve.GetType() == typeof(BarCurve) )
			{
				if( interval % 5 != 0 )
				{
					interval++;
					return;
				}
				else
				{
					interval++;
				}
			}

            // A bar response curve means the run began with isIL false. The input/output point
            // then comes straight from the first entries, with the input Y as X and the output Y
            // as Y, and both markers sit 13 units above their first points.
            if (fiBarCurveResponse.GetType() == typeof(BarCurve))
            {
                XYPoint _curveData = new XYPoint(lgcResponseGainInputOutput.SingleFrequencyInput[0].Y, lgcResponseGainInputOutput.SingleFrequencyOutput[0].Y);
                fiBarCurve.DataList.Clear();
                fiBarCurve.DataList.Add(_curveData);

                ((BarCurve)fiBarCurve).CurveTextMarker.AutoMarkerPosition = false;
                ((BarCurve)fiBarCurve).CurveTextMarker.Text = lgcResponseGainInputOutput.GetSingleFrequencyCurveText();
                ((BarCurve)fiBarCurve).CurveTextMarker.Position = new XYPoint(fiBarCurve.DataList[0].X, fiBarCurve.DataList[0].Y + 13);

                ((BarCurve)fiBarCurve).TextMarkerVisible = true;

                ((BarCurve)fiBarCurveResponse).CurveTextMarker.AutoMarkerPosition = false;
                ((BarCurve)fiBarCurveResponse).CurveTextMarker.Text = lgcResponseGainInputOutput.GetSingleFrequencyCurveText();
                ((BarCurve)fiBarCurveResponse).CurveTextMarker.Position = new XYPoint(fiBarCurveResponse.DataList[0].X, fiBarCurveResponse.DataList[0].Y + 13);
            }
            else
            {
                // Line form (isIL true): the input and output lists are read as frequency/level
                // pairs and spline-interpolated at the current single frequency. The plotted I/O
                // point therefore follows the frequency chosen on the slider rather than a stored
                // sample.
                fiBarCurve.DataList.Clear();
                double[] _responseOutputX = new double[lgcResponseGainInputOutput.SingleFrequencyOutput.Count];
                double[] _responseOutput = new double[lgcResponseGainInputOutput.SingleFrequencyOutput.Count];
                for (int i = 0; i < _responseOutputX.Length; i++)
                {
                    _responseOutputX[i] = lgcResponseGainInputOutput.SingleFrequencyOutput[i].X;
                    _responseOutput[i] = lgcResponseGainInputOutput.SingleFrequencyOutput[i].Y;
                }

                double[] _responseInputX = new double[lgcResponseGainInputOutput.SingleFrequencyOutput.Count];
                double[] _responseInput = new double[lgcResponseGainInputOutput.SingleFrequencyOutput.Count];
                for (int i = 0; i < _responseInputX.Length; i++)
                {
                    _responseInputX[i] = lgcResponseGainInputOutput.SingleFrequencyInput[i].X;
                    _responseInput[i] = lgcResponseGainInputOutput.SingleFrequencyInput[i].Y;
                }

                // With empty lists no point is added and the marker is not moved, so no
                // interpolation is built from zero samples.
                if (_responseInputX.Length > 0 && _responseOutputX.Length > 0)
                {
                    ZenveNo.MathTools.Interpolation _onLineOutputInterpolation = new ZenveNo.MathTools.Interpolation(_responseOutputX, _responseOutput, ZenveNo.MathTools.Interpolation.InterpolationTypes.Splines);
                    ZenveNo.MathTools.Interpolation _onLineInputInterpolation = new ZenveNo.MathTools.Interpolation(_responseInputX, _responseInput, ZenveNo.MathTools.Interpolation.InterpolationTypes.Splines);
                    XYPoint _curveData = new XYPoint(_onLineInputInterpolation[lgcResponseGainInputOutput.SingleFrequencyFrequencyLevel],
                                                _onLineOutputInterpolation[lgcResponseGainInputOutput.SingleFrequencyFrequencyLevel]);
                    fiBarCurve.DataList.Add(_curveData);
                }
                if (_responseInputX.Length > 0 && _responseOutputX.Length > 0)
                {
                    ((BarCurve)fiBarCurve).CurveTextMarker.AutoMarkerPosition = false;
                    ((BarCurve)fiBarCurve).CurveTextMarker.Text = lgcResponseGainInputOutput.GetSingleFrequencyCurveText();
                    ((BarCurve)fiBarCurve).CurveTextMarker.Position
                        = new XYPoint(fiBarCurve.DataList[0].X, fiBarCurve.DataList[0].Y + 13.0);

                    ((BarCurve)fiBarCurve).TextMarkerVisible = true;
                }

                ((LineCurve)fiBarCurveResponse).CurveTextMarker.AutoMarkerPosition = false;
                ((LineCurve)fiBarCurveResponse).CurveTextMarker.Text = lgcResponseGainInputOutput.GetSingleFrequencyCurveText();
                ((LineCurve)fiBarCurveResponse).CurveTextMarker.Position
                    = new XYPoint(lgcResponseGainInputOutput.SingleFrequencyFrequencyLevel * 1.0,
                                    lgcResponseGainInputOutput.SingleFrequencyIntputLevel + 20);
            }

			// The slider holds an index, so the current frequency is converted back to its index
			// in the octave list.
			OctaveFrequencyList comboItems = new OctaveFrequencyList();
            this.scrollBarStimulusFrequency.Value
				= comboItems.GetIndexForFrequency( this.lgcResponseGainInputOutput.SingleFrequencyFrequencyLevel );
            this.chart.UpdateUi();
            this.chartResponse.UpdateUi();
		}

		/// <summary>
		/// Starts (singles true) or ends single-frequency display. On start it subscribes
		/// UpdateSingleFrequencyCurve, creates one curve on each chart and gives the response curve
		/// the output list itself as its data, so later changes to that list show on the next
		/// redraw. On end it unsubscribes, removes both curves and nulls the fields, which turns
		/// UpdateSingleFrequencyCurve into a no-op.
		/// </summary>
		private void OnSingleFrequency( bool singles, bool isIL, List<XYPoint> input, List<XYPoint>output )
		{
			if( this.InvokeRequired )
			{
				object[] pList = { singles, isIL, input, output };
				this.BeginInvoke( new ZALNERO.REM.MainLogic.SingleFrequencyDelegate( OnSingleFrequency ), pList );
				return;
			}

			if( singles )
			{
				lgcResponseGainInputOutput.UpdateSingleFrequencyCurveEvent += new ZALNERO.REM.MainLogic.UpdateSingleFrequencyCurve( UpdateSingleFrequencyCurve );

				// Resets the throttle counter so the first update after a start always draws.
				interval = 0;

				// isIL picks the response-chart form: a line across frequencies when true, bars
				// when false. The input/output chart always uses a bar curve.
				if (isIL == true)
				{
					this.fiBarCurve = this.chart.NewCurve<BarCurve>();
					this.fiBarCurveResponse = this.chartResponse.NewCurve<LineCurve>();
				}
				else
				{
					this.fiBarCurve = this.chart.NewCurve<BarCurve>();
					this.fiBarCurveResponse = this.chartResponse.NewCurve<BarCurve>();
				}
				// The I/O point is placed in input-level coordinates and the response data in
				// frequency coordinates.
				this.fiBarCurve.CoordinateSystem = this.ysLL;
				this.fiBarCurveResponse.CoordinateSystem = this.ysSPL;

				this.fiBarCurveResponse.DataList = output;
				// Red for any ear side other than right, blue for right.
				System.Drawing.Color color = System.Drawing.Color.Red;
				if( mainlogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right )
				{
					color = System.Drawing.Color.Blue;
				}
				this.fiBarCurve.Color = color;
				this.fiBarCurveResponse.Color = color;

				if (isIL == false)
				{
					((BarCurve)this.fiBarCurve).BarWidth = 3;
					((BarCurve)this.fiBarCurveResponse).BarWidth = 3;
				}
				else
				{
					((BarCurve)this.fiBarCurve).BarWidth = 3;
					((LineCurve)this.fiBarCurveResponse).LineWidth = 3.0F;
				}

				this.chart.AddCurve( this.fiBarCurve );
				this.chartResponse.AddCurve( this.fiBarCurveResponse );
                
				// Marker의 속성을 바꾸고 적용
				if (isIL == false)
				{
					((BarCurve)this.fiBarCurveResponse).TextMarkerVisible = true;
				}
				else
				{
					((LineCurve)this.fiBarCurveResponse).TextMarkerVisible = true;
				}
				
				// Both curves are told their data was set, after they were added to their charts.
				this.fiBarCurve.DataChanged();
				this.fiBarCurveResponse.DataChanged();
			}
			else
			{
				// Removing with a new delegate instance works because C# delegate removal matches
				// on target and method.
				lgcResponseGainInputOutput.UpdateSingleFrequencyCurveEvent -= new ZALNERO.REM.MainLogic.UpdateSingleFrequencyCurve( UpdateSingleFrequencyCurve );
				if( fiBarCurve != null )
				{
					this.chart.RemoveCurve( this.fiBarCurve );
				}
				if (fiBarCurveResponse != null)
				{
					this.chartResponse.RemoveCurve( this.fiBarCurveResponse );
				}
				this.chart.UpdateUi();
				this.chartResponse.UpdateUi();

				fiBarCurve = null;
				fiBarCurveResponse = null;
			}
		}

		/// <summary>
		/// Raised by the response chart when its Y range is stepped. It steps the input/output
		/// chart the same way, then stores the response band's Y range in both the data set and the
		/// setup as the chart intensity limits, truncated to int (for example, 39.7 becomes 39).
		/// MeasureGuide then refits both bands to the new axes, and a visible cursor is redrawn at
		/// the last mouse point.
		/// </summary>
		private void OnOffsetYaxisChanged( object sender, bool up )
		{
			isIncreaseYaxisOffset = up;

			this.chart.StepYAxisRange( isIncreaseYaxisOffset );

			double testMaxy = 0;
			double testMiny = 0;

			testMaxy = fiicurve.CoordinateSystem.YAxis.Max;
			testMiny = fiicurve.CoordinateSystem.YAxis.Min;

			lgcResponseGainInputOutput.TestDataSet.MinimumChartIntensity = (int)testMiny;
			lgcResponseGainInputOutput.TestDataSet.MaximumChartIntensity = (int)testMaxy;
			lgcResponseGainInputOutput.TestSetup.MinimumChartIntensity = (int)testMiny;
			lgcResponseGainInputOutput.TestSetup.MaximumChartIntensity = (int)testMaxy;

			MeasureGuide();

			if( isCursorVisible == true )
			{
				chart_LocationChanged( this.ptMouse );
			}
		}

		private void OnTargetChanged()
		{
			UpdateTargetData();
		}

		/// <summary>
		/// Input level chosen on the response chart. In single-frequency mode it goes to the
		/// combined logic only. Otherwise the response and insertion-gain logics both get the same
		/// temporary level, and the targets are redrawn for it. Ignored while hidden.
		/// </summary>
		private void OnScrollMove( object sender, int inputLevel )
		{
			if (!this.Visible)
			{
				return;
			}

			if( lgcResponseGainInputOutput.SingleFrequencyMode == true )
			{
				lgcResponseGainInputOutput.SetTemporaryInputLevel( inputLevel );
			}
			else
			{
				if( lgcResponse != null )
				{
					lgcResponse.SetTemporaryInputLevel( inputLevel );
					lgcInsertionGain.SetTemporaryInputLevel( inputLevel );
					UpdateTargetData();
				}
			}
		}

		/// <summary>
		/// Locks or unlocks the controls for a running measurement. While hidden nothing happens
		/// and lastTestState is not updated, although ChangeSmoothing and the marker click handlers
		/// rely on that field.
		/// </summary>
		private void OnTestRunningStateChanged( TestRunningState state )
		{
			if( this.InvokeRequired )
			{
				object[] pList = { state };
				this.BeginInvoke( new ZALNERO.REM.MainLogic.TestRunningStateChangedDelagate( OnTestRunningStateChanged ), pList );
				return;
			}

			if (!this.Visible)
			{
				return;
			}

			lastTestState = state;
			if( state == TestRunningState.Running )
			{
				this.chartResponse.SetInteractionEnabled( false );
				this.chart.SetInteractionEnabled( false );

				// The chained assignment sets both panels to false.
				panelInputOutput.Enabled = this.panelTestCombo.Enabled = false;
				// For continuous measurement the scroll bar stays enabled only with a non-split
				// recording type; a split recording type or non-continuous measurement disables
				// it.
				if( (mainlogic.SessionLogic.ContinuousMeasurement == true) &&
					(REMUtility.RecordingType( this.logic.TestSetup.StimulusType )
						== RecordingType.Split) )
				{
					chartResponse.ScrollBarInputLevelEnabled = false;
				}
				if (mainlogic.SessionLogic.ContinuousMeasurement == false)
				{
					chartResponse.ScrollBarInputLevelEnabled = false;
				}
				// Single-frequency mode overrides the lock. The input level and the I/O panel with
				// the frequency slider stay usable, but the display radio buttons are disabled so
				// the input/output mode cannot change during the run.
				if (lgcResponseGainInputOutput.SingleFrequencyMode == true)
				{
					this.chartResponse.ScrollBarInputLevelEnabled = true;
					panelInputOutput.Enabled = true;
					rbLL.Enabled = false;
					rbSPL_LL.Enabled = false;
					rbSPL.Enabled = false;
				}
			}
			else
			{
				this.chartResponse.SetInteractionEnabled( true );
                this.chart.SetInteractionEnabled( true );

				panelInputOutput.Enabled = this.panelTestCombo.Enabled = true;
                rbLL.Enabled = true;
                rbSPL_LL.Enabled = true;
				rbSPL.Enabled = true;
				this.chartResponse.ScrollBarInputLevelEnabled = true;

				// Restores the highlight of the selected curve, which FindUpdateTestInformationUI
				// leaves off when it selects the current test.
				if( targetsTestUI != null )
				{
					targetsTestUI.HighlightCurve = true;
				}
			}
		}

        private void OnCombinedScreenStateChanged(bool prescriptionCurved)
        {
        }

		/// <summary>
		/// Reacts to the session switching its current test logic. IsCurrentLogic accepts only the
		/// combined response-gain/input-output logic and sets up the sub-logic, then the curves and
		/// background bands are rebuilt. OnVisibleChanged and ResetGraph call this directly with
		/// the stored logic.
		/// </summary>
		private void OnCurrentTestLogicChanged( TestLogic testLogic )
		{
			if( this.InvokeRequired )
			{
				object[] pList = { testLogic };
				this.BeginInvoke( new ZALNERO.REM.MainLogic.CurrentTestLogicChangedDelegate( OnCurrentTestLogicChanged ), pList );
				return;
			}

			if( IsCurrentLogic( testLogic ) == false )
			{
				return;
			}

			OnUpdateTestCurveInformation();
			UpdateTuningCurve();
		}

		/// <summary>
		/// Recolours the bands through SetupAxisMethod, rebuilds the test and target curves for the
		/// new ear, and redraws visible guides. Unlike the other handlers it does not move to the
		/// UI thread first.
		/// </summary>
		private void OnEarsideChanged( ZenveNo.GeneralSuiteAndModuleInterface.EarSide e )
		{
			SetupAxisMethod();
			OnUpdateTestCurveInformation();
			UpdateTargetData();

			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// 검사데이터가 update되었을 때 호출되는 메소드
		/// </summary>
        private void OnUpdateTestCurve(ZALNERO.REM.TestData.TestData testData)
		{
			if( this.InvokeRequired )
			{
				object[] pList = { testData };
				this.BeginInvoke( new ZALNERO.REM.MainLogic.UpdateTestCurveDelegate( OnUpdateTestCurve ), pList );
				return;
			}
			if (!this.Visible)
			{
				return;
			}

			// 해당 곡선의 정보를 가지고 와서 다시 설정하는 부분
			foreach( TestUI testui in this.listTestUI )
			{
				// Matching is by reference. Only the first TestUI built for this data object is
				// updated.
				if( testui.TestData == testData )
				{
					// The lock serialises this update with any other code that locks the same
					// TestUI.
					lock( testui )
					{
						testui.UpdateCurve();
					}
					return;
				}
			}
		}

		/// <summary>
		/// Adds a curve for a newly created test, but only when that test belongs to the active
		/// logic's data set.
		/// </summary>
		private void OnTestCreated( REMTestType testType, ZALNERO.REM.TestData.TestData testData )
		{
			if( this.InvokeRequired )
			{
				object[] pList = { testType, testData };
				this.BeginInvoke( new ZALNERO.REM.MainLogic.TestCreatedDelegate( OnTestCreated ), pList );
				return;
			}

			if( this.logic.TestDataSet.HasData( testData ) == true )
			{
				TestUI newTestUI = CreateTestUI( testData );
				if( newTestUI != null )
				{
					this.listTestUI.Add( newTestUI );
				}

				// Refreshes only the chart that shows the active logic: the input/output chart for
				// lgcInputOutput and the response chart otherwise.
				if( this.logic == this.lgcInputOutput )
				{
					this.chart.UpdateUi();
				}
				else
				{
					this.chartResponse.UpdateUi();
				}

				// A test that already has measurements becomes the selected curve. An empty new
				// test instead moves the input-level scroll bar to that test's level, for response
				// and insertion-gain logic.
				if( testData.MeasurementData.Count > 0 )
				{
					FindUpdateTestInformationUI( logic.TestDataSet.CurrentTest );
				}
				else
				{
					if( this.logic == this.lgcResponse)
					{
                        this.chartResponse.InputlevelValue = testData.InputLevel;
					}
					else if( this.logic == this.lgcInsertionGain)
					{
                        this.chartResponse.InputlevelValue = testData.InputLevel;
					}
				}
			}
		}

		private void OnTestData( ZALNERO.REM.TestData.TestData testData )
		{
			UpdateTargetData();
		}

		private void OnTestDataForStateChanged( ZALNERO.REM.TestData.TestData testData )
		{
			UpdateTargetData();

			OnUpdateTestCurveInformation();
		}
		
		private void OnTestDataForDeleteEvent()
		{
			UpdateTargetData();

			OnUpdateTestCurveInformation();
		}

		/// <summary>
		/// At the end of a measurement every curve label is shown and the current test is selected
		/// again.
		/// </summary>
		private void OnTestEnded()
		{
			if( this.InvokeRequired )
			{
				object[] pList = { };
				this.BeginInvoke( new ZALNERO.REM.MainLogic.MeasurementEndedDelagate( OnTestEnded ), pList );
				return;
			}

			foreach( TestUI testui in listTestUI )
			{
				testui.CurveTextMarkerVisible = true;
			}

			FindUpdateTestInformationUI( logic.TestDataSet.CurrentTest );
		}

		/// <summary>
		/// Handles clicks on curve labels and is ignored while a measurement runs. With no
		/// selection, the test whose main label was clicked is selected. With a line-curve
		/// selection, a new search runs only if another label was clicked or the selected one is
		/// not marked; it checks main labels first, then each TestUI's additional line curves.
		/// Afterwards guides are redrawn, a dragged label is saved and a right click opens the
		/// curve menu.
		/// </summary>
		private void OnMouseUpCurveTextMarker( object marker, System.Windows.Forms.MouseEventArgs e )
		{
            if (lastTestState == TestRunningState.Running )
            {
                return;
            }
            if (targetsTestUI == null)
            {
                foreach (TestUI testui in listTestUI)
                {
                    if (testui.TestCurve.GetType() == typeof(LineCurve) && 
                        ((LineCurve)testui.TestCurve).CurveTextMarker == (Marker)marker)
                    {
                        targetsTestUI = testui;
                        UpdateTestInformationUI(targetsTestUI);
                    }
                }
            }
            else if (targetsTestUI != null && targetsTestUI.TestCurve is LineCurve)
            {
                if (((LineCurve)targetsTestUI.TestCurve).CurveTextMarker != (Marker)marker
                    || ((LineCurve)targetsTestUI.TestCurve).CurveTextMarker.Marked == false)
                {
                    foreach (TestUI testui in listTestUI)
                    {
                        if (testui.TestCurve.GetType() == typeof(LineCurve))
                        {
                            if (((LineCurve)testui.TestCurve).CurveTextMarker == (Marker)marker)
                            {
                                targetsTestUI = testui;

                                // Input/output tests live in the input/output logic's data set and
                                // all others in the combined logic's, so the current test is set
                                // on the logic that owns it.
                                if (testui.TestData.Settings.TestType == REMTestType.InputOutputIndependentTest)
                                {
                                    lgcInputOutput.TestDataSet.CurrentTest = targetsTestUI.TestData;
                                }
                                else
                                {
                                    lgcResponseGainInputOutput.TestDataSet.CurrentTest = targetsTestUI.TestData;
                                }
                                UpdateTestInformationUI(targetsTestUI);
                            }
                            else if (testui.GetAdditionalCurves().Length > 0)
                            {
                                Curve[] additionalCurves = testui.GetAdditionalCurves();
                                for (int i = 0; i < additionalCurves.Length; i++)
                                {
                                    // Additional curves can be of other types, and only line
                                    // curves carry a CurveTextMarker to compare against.
                                    if (additionalCurves[i].CurveType == CurveType.LCurve && 
                                        ((LineCurve)additionalCurves[i]).CurveTextMarker == (Marker)marker)
                                    {
                                        targetsTestUI = testui;

                                        if (testui.TestData.Settings.TestType == REMTestType.InputOutputIndependentTest)
                                        {
                                            lgcInputOutput.TestDataSet.CurrentTest = targetsTestUI.TestData;
                                        }
                                        else
                                        {
                                            lgcResponseGainInputOutput.TestDataSet.CurrentTest = targetsTestUI.TestData;
                                        }
                                        UpdateSelectedCurveWithOtherInformation(additionalCurves[i]);

                                        break;
                                    }                                    
                                }
                            }
                        }
                    }
                }
            }

            if (isCursorVisible == true)
            {
                DrawGuideLine(isCursorVisible);
            }
            // The label drag ends with this mouse-up, so the pending position from OnMarkerMoved
            // is stored now.
            if (bCurveLabelsMovable == true)
            {
                MoveDataLabel(newLabelPosition);
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right && this.targetsTestUI != null)
            {
                // Read-only tests get no delete entries; the label offset, hide and comment
                // entries are always added.
                bool bReadOnly = false;
                System.Windows.Forms.ContextMenu popupMenu = new System.Windows.Forms.ContextMenu();

                if (this.targetsTestUI != null && this.targetsTestUI.TestData != null && this.targetsTestUI.TestData.ReadOnly)
                {
                    bReadOnly = true;
                }

                if (bReadOnly == false)
                {
                    System.Windows.Forms.MenuItem menuItemDeleteCurve = new System.Windows.Forms.MenuItem(REMCommon.Properties.Resource.textDelete);
                    menuItemDeleteCurve.Click += new System.EventHandler(OnMenuClickedDeleteCurve);
                    popupMenu.MenuItems.Add(menuItemDeleteCurve);
                }

                // Delete All is offered only when the session's current logic holds more than one
                // test.
                if (bReadOnly == false && this.mainlogic.SessionLogic.CurrentTestLogic.TestDataSet.Tests.Count > 1)
                {
                    System.Windows.Forms.MenuItem menuItemDeleteAllCurve = new System.Windows.Forms.MenuItem(REMCommon.Properties.Resource.textDeleteAll);
                    menuItemDeleteAllCurve.Click += new System.EventHandler(OnMenuClickedDeleteAllCurve);
                    popupMenu.MenuItems.Add(menuItemDeleteAllCurve);
                }

                System.Windows.Forms.MenuItem menuItemLabelOffset = new System.Windows.Forms.MenuItem(Properties.ResourceUserInterfaceText.TextLabelOffsetAdjustmentPopupMenu);
                popupMenu.MenuItems.Add(menuItemLabelOffset);

                System.Windows.Forms.MenuItem menuItemCurveHide = new System.Windows.Forms.MenuItem(REMCommon.Properties.Resource.textHide);
                menuItemCurveHide.Click += new System.EventHandler(OnMenuClickedHideCurve);
                popupMenu.MenuItems.Add(menuItemCurveHide);

                System.Windows.Forms.MenuItem menuItemCurveComment = new System.Windows.Forms.MenuItem(REMCommon.Properties.Resource.textCurveComment);
                menuItemCurveComment.Click += new System.EventHandler(OnMenuClickedCurveComment);
                popupMenu.MenuItems.Add(menuItemCurveComment);

                // The hide entry is checked while the curve is hidden, and OnMenuClickedHideCurve
                // toggles the flag, so choosing it again unhides the curve.
                if (this.targetsTestUI.TestCurve.Hidden)
                {
                    menuItemCurveHide.Checked = true;
                }

                // Input/output tests are drawn on chart and all others on chartResponse, so the
                // menu opens over the chart that holds the curve.
                if ((this.targetsTestUI.TestData.Settings.TestType & REMTestType.InputOutputIndependentTest) > 0)
                {
                    popupMenu.Show(this.chart, e.Location);
                }
                else
                {
                    popupMenu.Show(this.chartResponse, e.Location);
                }
            }
		}

		/// <summary>
		/// 이동된 곡선 라벨의 위치를 현재 검사데이터에 저장하는 함수
		/// </summary>
		private void MoveDataLabel(XYPoint labelPosition)
		{
			// Saves the pending label position to the label field that matches the highlighted
			// curve of the selected TestUI. The main curve uses LabelCoordinates, a response-gain
			// test's additional curve at index 1 uses REARTest.LabelGainCoordinates, and an
			// input/output test's additional curve at index 0 uses
			// InputOutputTest.LabelGainCoordinates. It writes only when a position is pending and
			// differs from the stored one, then resets the sentinel.
			ZALNERO.REM.TestData.TestData currentTest = logic.TestDataSet.CurrentTest;

			if (targetsTestUI.HighlightedCurve == targetsTestUI.TestCurve)
			{
				if ((newLabelPosition.X != currentTest.LabelCoordinates.X || newLabelPosition.Y != currentTest.LabelCoordinates.Y) &&
						(newLabelPosition.X > double.MinValue && newLabelPosition.Y > double.MinValue))
				{
					currentTest.LabelCoordinates = newLabelPosition;
					newLabelPosition.X = double.MinValue;
					newLabelPosition.Y = double.MinValue;
				}
			}
			else if (targetsTestUI.GetAdditionalCurves().Length > 0 &&
					currentTest.Settings.TestType == REMTestType.ResponseGainContinuous &&
					targetsTestUI.GetAdditionalCurves()[1] == targetsTestUI.HighlightedCurve)
			{
				REARTest responseTest = (REARTest)currentTest;
				if ((newLabelPosition.X != responseTest.LabelGainCoordinates.X || newLabelPosition.Y != responseTest.LabelGainCoordinates.Y) &&
						(newLabelPosition.X > double.MinValue && newLabelPosition.Y > double.MinValue))
				{
					responseTest.LabelGainCoordinates = newLabelPosition;
					newLabelPosition.X = double.MinValue;
					newLabelPosition.Y = double.MinValue;
				}
			}
			else if (targetsTestUI.GetAdditionalCurves().Length > 0 &&
					currentTest.Settings.TestType == REMTestType.InputOutputIndependentTest &&
					targetsTestUI.GetAdditionalCurves()[0] == targetsTestUI.HighlightedCurve)
			{
				InputOutputTest inputOutputTest = (InputOutputTest)currentTest;
				if ((newLabelPosition.X != inputOutputTest.LabelGainCoordinates.X || newLabelPosition.Y != inputOutputTest.LabelGainCoordinates.Y) &&
						(newLabelPosition.X > double.MinValue && newLabelPosition.Y > double.MinValue))
				{
					inputOutputTest.LabelGainCoordinates = newLabelPosition;
					newLabelPosition.X = double.MinValue;
					newLabelPosition.Y = double.MinValue;
				}
			}
		}

		private void OnMenuClickedCurveComment(object sender, System.EventArgs args)
        {
            CurveCommentDialog MyDialog = new CurveCommentDialog(this.targetsTestUI.TestData);
            MyDialog.ShowDialog();
        }

        private void OnMenuClickedHideCurve(object sender, System.EventArgs args)
        {
            // Toggles the stored hide flag and lets the TestUI apply it.
            this.targetsTestUI.TestData.HideCurve = !this.targetsTestUI.TestData.HideCurve;
            this.targetsTestUI.UpdateCurve();
        }

        private void OnMenuClickedDeleteAllCurve(object sender, System.EventArgs args)
        {
            // Asks for confirmation. On Yes the session deletes all tests of its current logic,
            // and the curves are rebuilt from what remains.
            System.Windows.Forms.DialogResult result = ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textDeleteAllCurves, REMCommon.Properties.ResourceMessageBoxText.textCaptionREM440, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                mainlogic.SessionLogic.DeleteAllTestDataForCurrentLogic();

                OnUpdateTestCurveInformation();

                this.chart.UpdateUi();
                this.chartResponse.UpdateUi();
            }
        }

        private void OnMenuClickedDeleteCurve(object sender, System.EventArgs args)
        {
            System.Windows.Forms.DialogResult result = ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textDeleteCurve, REMCommon.Properties.ResourceMessageBoxText.textCaptionREM440, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // Deletes the session's current test and rebuilds the curves without it.
                mainlogic.SessionLogic.DeleteCurrentTestData();
                OnUpdateTestCurveInformation();
            }
        }

		private void OnMouseLeaveCurveTextMarker( object marker, System.EventArgs args )
		{
			// While guides are shown no tooltip is opened, so there is nothing to hide. The chart
			// is chosen from the active logic: chartResponse for response and insertion gain,
			// chart for input/output.
			if (!isCursorVisible)
			{
				REMChart toolTipChart = null;
				if( this.logic == this.lgcResponse )
				{
					toolTipChart = this.chartResponse;
				}
				else if( this.logic == this.lgcInsertionGain )
				{
					toolTipChart = this.chartResponse;
				}
				else
				{
					toolTipChart = this.chart;
				}
				this.toolTip.Hide( toolTipChart );
			}
		}

		/// <summary>
		/// Shows a tooltip with the curve information of the test whose main label is under the
		/// mouse; nothing is shown while cursor guides are visible. The tooltip is attached to
		/// chartResponse at the mouse position in this control's client coordinates and lasts 15000
		/// ms.
		/// </summary>
		private void OnMouseEnterCurveTextMarker( object marker, System.EventArgs args )
		{
			if (isCursorVisible == true)
			{
				return;
			}

			TestUI testui = null;
			foreach( TestUI testui2 in listTestUI )
			{
				if( testui2.TestCurve.GetType() == typeof(LineCurve) && 
					((LineCurve)testui2.TestCurve).CurveTextMarker == (Marker)marker )
				{
					String toolTipText = "";
					testui = testui2;

					if( shouldToggleCurve == false )
					{
						toolTipText = testui.TestData.GetCurveInformationForToolTip( false );
					}
					else
					{
						toolTipText = testui.TestData.GetCurveInformationForToolTip( true );
					}

					System.Drawing.Point pos = this.PointToClient( System.Windows.Forms.Control.MousePosition );
					this.toolTip.Show( toolTipText, this.chartResponse, pos, 15000 );
				}
			}
		}

		/// <summary>
		/// 곡선 라벨이 이동된 위치를 저장하는 함수
		/// </summary>
        /// <param name="mouseInYAxis">라벨의 위치</param>
        private void OnMarkerMoved(XYPoint mouseInYAxis)
        {
            // Only records the position. MoveDataLabel saves it on the following mouse-up when
            // labels are movable.
            newLabelPosition = new XYPoint(mouseInYAxis.X, mouseInYAxis.Y);
        }

		/// <summary>
		/// 배경 곡선의 범위를 축에 맞추는 함수
		/// </summary>
		private void MeasureGuide()
		{
			// Refits both background bands to their current axis ranges. DataList is the lower
			// edge at the Y minimum and DataList2 the upper edge at the Y maximum, each running
			// from the X minimum to the X maximum. For response axes of 100–12000 Hz and 40–150,
			// the band becomes (100,40)-(12000,40) below and (100,150)-(12000,150) above. Returns
			// when either band does not exist yet.
			if( fiicurve2 == null || fiicurve == null )
			{
				return;
			}
			double maxy = 0;
			double miny = 0;
			double maxx = 0;
			double minx = 0;

			maxy = fiicurve2.CoordinateSystem.YAxis.Max;
			miny = fiicurve2.CoordinateSystem.YAxis.Min;
			maxx = fiicurve2.CoordinateSystem.XAxis.Max;
			minx = fiicurve2.CoordinateSystem.XAxis.Min;

			// Empty bands get their two points appended. A band that already has points must hold
			// at least two, which UpdateTuningCurve provides, and they are overwritten in place.
			if( fiicurve2.DataList == null || fiicurve2.DataList.Count <= 0 )	//비어있으면
			{
				fiicurve2.DataList.Add( new XYPoint( minx, miny ) );
				fiicurve2.DataList.Add( new XYPoint( maxx, miny ) );
				fiicurve2.DataList2.Add( new XYPoint( minx, maxy ) );
				fiicurve2.DataList2.Add( new XYPoint( maxx, maxy ) );
			}
			else
			{
				fiicurve2.DataList[0] = new XYPoint( minx, miny );
				fiicurve2.DataList[1] = new XYPoint( maxx, miny );
				fiicurve2.DataList2[0] = new XYPoint( minx, maxy );
				fiicurve2.DataList2[1] = new XYPoint( maxx, maxy );
			}

			maxy = fiicurve.CoordinateSystem.YAxis.Max;
			miny = fiicurve.CoordinateSystem.YAxis.Min;
			maxx = fiicurve.CoordinateSystem.XAxis.Max;
			minx = fiicurve.CoordinateSystem.XAxis.Min;

			if( fiicurve.DataList == null || fiicurve.DataList.Count <= 0 )	//비어있으면
			{
				fiicurve.DataList.Add( new XYPoint( minx, miny ) );
				fiicurve.DataList.Add( new XYPoint( maxx, miny ) );
				fiicurve.DataList2.Add( new XYPoint( minx, maxy ) );
				fiicurve.DataList2.Add( new XYPoint( maxx, maxy ) );
			}
			else
			{
				fiicurve.DataList[0] = new XYPoint( minx, miny );
				fiicurve.DataList[1] = new XYPoint( maxx, miny );
				fiicurve.DataList2[0] = new XYPoint( minx, maxy );
				fiicurve.DataList2[1] = new XYPoint( maxx, maxy );
			}
		}

		/// <summary>
		/// 가이드 라인을 초기화하는 함수
		/// </summary>
		private void InitializeGuideLine()
		{
			// Removes the three guide curves and the value marker from both charts, because
			// DrawGuideLine may have put each of them on either chart. Before the first
			// DrawGuideLine nothing exists, which shows as curveInputGuide being null.
			if( curveInputGuide == null )
			{
				return;
			}

			this.chartResponse.RemoveCurve( this.curveInputGuide );
			this.chart.RemoveCurve( this.curveInputGuide );
			this.chartResponse.RemoveCurve( this.curveResponseGuide );
			this.chart.RemoveCurve( this.curveResponseGuide );
			this.chartResponse.RemoveMarker( this.textMarkerCurveInformation );
			this.chart.RemoveMarker( this.textMarkerCurveInformation );
			this.chart.RemoveCurve( this.curveResponseTargetInputLevelGuide );
			this.chartResponse.RemoveCurve( this.curveResponseTargetInputLevelGuide );
		}

		/// <summary>
		/// 커서 가이드선을 그리는 함수
		/// </summary>
		/// <param name="FrindUpdate">가이드선을 표시할지 여부</param>
		private void DrawGuideLine( bool FrindUpdate )
		{
			// Old guides are always removed first, so a call with false simply hides them.
			InitializeGuideLine();
			this.chart.UpdateUi();
			this.chartResponse.UpdateUi();

			if( !FrindUpdate )
			{
				return;
			}
			// The MouseLeave handlers set None, so no guides are drawn while the mouse is outside
			// both charts.
			if( this.eTestType == REMTestType.None )
			{
				return;
			}

			// Guides go on the chart under the mouse. For response types the crosshair and marker
			// are on chartResponse and the mirror line is on chart in ysLL; for input/output it is
			// the reverse, with the mirror in ysSPL. The crosshair starts in that chart's
			// background band system.
			CoordinateSystem coordinateSystem = this.fiicurve.CoordinateSystem;
			if( this.eTestType == REMTestType.ResponseGainContinuous )
			{
				curveInputGuide = chartResponse.NewCurve<LineCurve>();
				curveResponseGuide = chartResponse.NewCurve<LineCurve>();
				curveResponseTargetInputLevelGuide = chart.NewCurve<LineCurve>();
				textMarkerCurveInformation = chartResponse.NewTextMarker( false, false, System.Drawing.ContentAlignment.BottomLeft );
				coordinateSystem = this.fiicurve.CoordinateSystem;
				curveResponseTargetInputLevelGuide.CoordinateSystem = ysLL;
			}
			else if( this.eTestType == REMTestType.InsertionGainContinuous )
			{
				curveInputGuide = chartResponse.NewCurve<LineCurve>();
				curveResponseGuide = chartResponse.NewCurve<LineCurve>();
				curveResponseTargetInputLevelGuide = chart.NewCurve<LineCurve>();
				textMarkerCurveInformation = chartResponse.NewTextMarker( false, false, System.Drawing.ContentAlignment.BottomLeft );
				coordinateSystem = this.fiicurve.CoordinateSystem;
				curveResponseTargetInputLevelGuide.CoordinateSystem = ysLL;
			}
			else if( this.eTestType == REMTestType.InputOutputIndependentTest )
			{
				curveInputGuide = chart.NewCurve<LineCurve>();
				curveResponseGuide = chart.NewCurve<LineCurve>();
				curveResponseTargetInputLevelGuide = chartResponse.NewCurve<LineCurve>();
				textMarkerCurveInformation = chart.NewTextMarker( false, false, System.Drawing.ContentAlignment.BottomLeft );
				coordinateSystem = this.fiicurve2.CoordinateSystem;
				curveResponseTargetInputLevelGuide.CoordinateSystem = ysSPL;
			}

			textMarkerCurveInformation.TextBoxStyle = TextBoxStyle.Outline;
			textMarkerCurveInformation.FillColor = System.Drawing.Color.Orange;
			textMarkerCurveInformation.Color = System.Drawing.Color.Black;
			textMarkerCurveInformation.Position = new XYPoint( 0, 0 );

			// 선택된 곡선이 있으면 그 곡선의 좌표계를 기준으로 만듬
			if( targetsTestUI != null && targetsTestUI.HighlightedCurve != null && targetsTestUI.TestData.Settings.TestType == this.eTestType )
			{
				// When the selected test has the same type as the chart under the mouse, the
				// crosshair uses the highlighted curve's system so chart_LocationChanged can snap
				// to that curve.
				coordinateSystem = targetsTestUI.HighlightedCurve.CoordinateSystem;
			}
			this.curveInputGuide.CoordinateSystem = coordinateSystem;
			this.curveResponseGuide.CoordinateSystem = coordinateSystem;
			this.textMarkerCurveInformation.CoordinateSystem = coordinateSystem;

			// Guide lines carry no curve labels.
			this.curveInputGuide.TextMarkerVisible = false;
			this.curveResponseGuide.TextMarkerVisible = false;
			this.curveResponseTargetInputLevelGuide.TextMarkerVisible = false;

			if( this.eTestType == REMTestType.ResponseContinuous || this.eTestType == REMTestType.ResponseGainContinuous || this.eTestType == REMTestType.InsertionGainContinuous )
			{
				// Order values -3.1 to -3.3 are distinct from the -5 used for the background
				// bands. The marker goes on the same chart as the crosshair.
				this.chartResponse.AddCurve( -3.1, this.curveInputGuide );
				this.chartResponse.AddCurve( -3.2, this.curveResponseGuide );
				this.chart.AddCurve( -3.3, this.curveResponseTargetInputLevelGuide );
				this.chartResponse.AddMarker( this.textMarkerCurveInformation );
				return;
			}
			if( this.eTestType == REMTestType.InputOutputIndependentTest )
			{
				this.chart.AddCurve( -3.1, this.curveInputGuide );
				this.chart.AddCurve( -3.2, this.curveResponseGuide );
				this.chartResponse.AddCurve( -3.3, this.curveResponseTargetInputLevelGuide );
				this.chart.AddMarker( this.textMarkerCurveInformation );
				return;
			}
			// Types other than the response, response-gain, insertion-gain and input/output types
			// end here with an InvalidOperationException.
			throw new InvalidOperationException( StringLookup2.ResourceStrings.I8ugfGSjRn( 16316 ) );
		}

		/// <summary>
		/// 지정된 검사데이터의 곡선을 선택하고 정보를 표시하는 함수
		/// </summary>
		private void FindUpdateTestInformationUI( ZALNERO.REM.TestData.TestData testData )
		{
			// Clears every highlight and coordinate-system mark first. It then selects the TestUI
			// for testData and shows its information, but leaves the highlight off. A null
			// testData clears the selection.
			foreach( TestUI testui in listTestUI )
			{
				testui.HighlightCurve = false;
				testui.TestCurve.CoordinateSystem.Marked = false;
			}

			if( testData == null )
			{
				foreach( TestUI testui in listTestUI )
				{
					testui.HighlightCurve = false;
					testui.TestCurve.CoordinateSystem.Marked = false;
				}
				targetsTestUI = null;
				return;
			}

			foreach( TestUI testui in listTestUI )
			{
				if( testui.TestData == testData )
				{
					targetsTestUI = testui;
					List<string> labels = new List<string>();
					List<string> values = new List<string>();
					targetsTestUI.TestData.GetCurveInformation( labels, values );
					ShowTestInformation( labels, values );
					// Measurement uncertainty is shown only when the selected session is the
					// current session.
					if( mainlogic.SessionManager.SelectedSession.IsCurrentSession )
					{
						testInformationControl.HideMeasurementUncertainty( false );
					}
					else
					{
						testInformationControl.HideMeasurementUncertainty( true );
					}
				}
			}
		}

		/// <summary>
		/// 선택된 곡선을 강조하고 정보를 표시하는 함수
		/// </summary>
		private void UpdateTestInformationUI( TestUI testUI )
		{
			// Clears the highlight of every main curve, of every marked additional line curve and
			// of every coordinate-system mark. It then highlights and marks testUI and shows its
			// information.
			foreach( TestUI testui in listTestUI )
			{
				testui.HighlightCurve = false;
				Curve[] additionalCurves = testui.GetAdditionalCurves();
				for( int i = 0; i < additionalCurves.Length; i++ )
				{
					if( additionalCurves[i].CurveType == CurveType.LCurve && ((LineCurve)additionalCurves[i]).CurveTextMarker.Marked )
					{
						testui.HighlightAdditionalCurve( additionalCurves[i], false );
					}
				}
				testui.TestCurve.CoordinateSystem.Marked = false;
			}

			if( testUI != null )
			{
				testUI.HighlightCurve = true;
				testUI.TestCurve.CoordinateSystem.Marked = true;
				List<string> labels = new List<string>();
				List<string> values = new List<string>();
				testUI.TestData.GetCurveInformation( labels, values );
				ShowTestInformation( labels, values );
				if( mainlogic.SessionManager.SelectedSession.IsCurrentSession )
				{
					testInformationControl.HideMeasurementUncertainty( false );
				}
				else
				{
					testInformationControl.HideMeasurementUncertainty( true );
				}
			}
			// Stored even when null, which leaves nothing selected.
			targetsTestUI = testUI;
		}

		/// <summary>
		/// 선택된 곡선의 부가 곡선을 강조하고 정보를 표시하는 함수
		/// </summary>
		private void UpdateSelectedCurveWithOtherInformation( Curve selectedCurve )
		{
			// Clears highlights as UpdateTestInformationUI does, then highlights selectedCurve
			// inside the TestUI the caller already put in targetsTestUI. The main curve gets the
			// normal highlight; an additional curve gets its own highlight plus the test
			// information. Visible guides are redrawn because the system used for snapping may
			// change.
			foreach( TestUI testui in listTestUI )
			{
				testui.HighlightCurve = false;
				Curve[] additionalCurves = testui.GetAdditionalCurves();
				for( int i = 0; i < additionalCurves.Length; i++ )
				{
					if( additionalCurves[i].CurveType == CurveType.LCurve && ((LineCurve)additionalCurves[i]).CurveTextMarker.Marked )
					{
						testui.HighlightAdditionalCurve( additionalCurves[i], false );
					}
				}
				testui.TestCurve.CoordinateSystem.Marked = false;
			}

			if( selectedCurve != null )
			{
				if( selectedCurve == targetsTestUI.TestCurve )
				{
					targetsTestUI.HighlightCurve = true;
					targetsTestUI.TestCurve.CoordinateSystem.Marked = true;
				}
				else
				{
					Curve[] curves = targetsTestUI.GetAdditionalCurves();
					for( int i = 0; i < curves.Length; i++ )
					{
						if( curves[i] == selectedCurve )
						{
							targetsTestUI.HighlightAdditionalCurve( curves[i], true );
							List<string> labels = new List<string>();
							List<string> values = new List<string>();
							targetsTestUI.TestData.GetCurveInformation( labels, values );
							ShowTestInformation( labels, values );
							if( mainlogic.SessionManager.SelectedSession.IsCurrentSession )
							{
								testInformationControl.HideMeasurementUncertainty( false );
							}
							else
							{
								testInformationControl.HideMeasurementUncertainty( true );
							}
							break;
						}
					}
				}
			}

			if( isCursorVisible == true )
			{
				DrawGuideLine( true );
			}
		}

		/// <summary>
		/// Input/output tests plot level against level in ysLL; every other test type plots against
		/// frequency in ysSPL.
		/// </summary>
		private CoordinateSystem GetCoordinateSystem( REMTestType testType )
		{
			switch( testType )
			{
				case REMTestType.InputOutputIndependentTest:
					return ysLL;
				case REMTestType.ResponseGainContinuous:
					return ysSPL;
				default:
					return ysSPL;
			}
		}

		/// <summary>
		/// 화면에 표시된 곡선을 모두 지우는 함수
		/// </summary>
		private void ClearTestUI()
		{
			// Undoes CreateTestUI for every TestUI. It clears the curves and removes the main and
			// gain curves from the chart they were added to: additional index 0 on chart for
			// input/output tests, index 1 on chartResponse for the others when present. It then
			// detaches the main label handlers and empties the list.
			foreach( TestUI testui in listTestUI )
			{
				testui.ClearCurve();
				if( testui.TestData.Settings.TestType == REMTestType.InputOutputIndependentTest )
				{
					this.chart.RemoveCurve( testui.GetAdditionalCurves()[0] );
					this.chart.RemoveCurve( testui.TestCurve );
				}
				else
				{
					if( testui.GetAdditionalCurves().Length > 0 )
					{
						this.chartResponse.RemoveCurve( testui.GetAdditionalCurves()[1] );
					}
					this.chartResponse.RemoveCurve( testui.TestCurve );
				}

				if( testui.TestCurve.GetType() == typeof(LineCurve) )
				{
					CurveTextMarker marker = ((LineCurve)testui.TestCurve).CurveTextMarker;
					marker.MouseClicked -= new MarkerMouseClickedDelegate( OnMouseUpCurveTextMarker );
					marker.MouseEnter -= new MarkerMouseEnter( OnMouseEnterCurveTextMarker );
					marker.MouseLeave -= new MarkerMouseLeave( OnMouseLeaveCurveTextMarker );
					marker.MarkerMoved -= new MarkerMovedDelegate( OnMarkerMoved );
				}
				if( testui.TestCurve.GetType() == typeof(BarCurve) )
				{
					CurveTextMarker marker = ((BarCurve)testui.TestCurve).CurveTextMarker;
					marker.MouseClicked -= new MarkerMouseClickedDelegate( OnMouseUpCurveTextMarker );
					marker.MouseEnter -= new MarkerMouseEnter( OnMouseEnterCurveTextMarker );
					marker.MouseLeave -= new MarkerMouseLeave( OnMouseLeaveCurveTextMarker );
					marker.MarkerMoved -= new MarkerMovedDelegate( OnMarkerMoved );
				}
			}
			listTestUI.Clear();
		}

		/// <summary>
		/// 검사데이터에 맞는 곡선을 만들어 차트에 추가하는 함수
		/// </summary>
		private TestUI CreateTestUI( ZALNERO.REM.TestData.TestData testData )
		{
			// Builds the TestUI for one test, adds its curves to the matching chart and wires the
			// label events. For response-gain tests chechboxSPL_LL shows the main curve and
			// chechboxLL the gain curve. Insertion-gain curves need checkboxSPL, and response
			// curves always show. For input/output tests rbSPL_LL shows only gain values, rbSPL
			// only the input/output curve, and rbLL both.
			TestUI newTestUI = null;
			bool showGainCurve = false;
			bool showMainCurve = false;
			bool showGainValues = false;
			bool showInputOutputCurve = false;
			LineCurve curve;

			switch( testData.Settings.TestType )
			{
				case REMTestType.ResponseGainContinuous:
					curve = chartResponse.NewCurve<LineCurve>();
					curve.CoordinateSystem = GetCoordinateSystem( testData.Settings.TestType );
					// The response logic's ShowGainValue follows chechboxLL. It is reset first so
					// an unchecked box turns it off.
					lgcResponse.ShowGainValue = false;
					if( chechboxLL.Checked )
					{
						showGainCurve = true;
						lgcResponse.ShowGainValue = true;
					}
					if( chechboxSPL_LL.Checked )
					{
						showMainCurve = true;
					}
					newTestUI = new ExtendedTests.PercentileCurveView( testData, curve, new FilledCurveExtendedManager() );
					chartResponse.AddCurve( curve );
					// Hidden curves are detached or removed after creation instead of never being
					// added, so the TestUI still owns them.
					if( !showMainCurve )
					{
						((ExtendedTests.PercentileCurveView)newTestUI).DetachCurve( curve );
					}
					if( !showGainCurve )
					{
						// Additional curve index 1 is the gain curve of a response-gain test;
						// ClearTestUI and MoveDataLabel use the same index.
						chartResponse.RemoveCurve( newTestUI.GetAdditionalCurves()[1] );
					}
					((ExtendedTests.PercentileCurveView)newTestUI).SetCurveVisibility( showMainCurve, showGainCurve );
					break;

				case REMTestType.InsertionGainContinuous:
					curve = chartResponse.NewCurve<LineCurve>();
					curve.CoordinateSystem = GetCoordinateSystem( testData.Settings.TestType );
					newTestUI = new TestUICommon( testData, curve );
					chartResponse.AddCurve( curve );
					((TestUICommon)newTestUI).CurveTextMarkerVisible = true;
					if( !checkboxSPL.Checked )
					{
						chartResponse.RemoveCurve( curve );
					}
					break;

				case REMTestType.ResponseContinuous:
					curve = chartResponse.NewCurve<LineCurve>();
					curve.CoordinateSystem = GetCoordinateSystem( testData.Settings.TestType );
					newTestUI = new TestUICommon( testData, curve );
					chartResponse.AddCurve( curve );
					break;

				case REMTestType.InputOutputIndependentTest:
					// The gain choice is also written into the test's settings, so the TestUI and
					// later output read the same value.
					if( rbSPL_LL.Checked || rbLL.Checked )
					{
						showGainValues = true;
						((TestSetupInputOutput)testData.Settings).ShowGainValues = true;
					}
					else
					{
						((TestSetupInputOutput)testData.Settings).ShowGainValues = false;
					}
					if( rbSPL.Checked || rbLL.Checked )
					{
						showInputOutputCurve = true;
					}
					curve = chart.NewCurve<LineCurve>();
					curve.CoordinateSystem = GetCoordinateSystem( testData.Settings.TestType );
					newTestUI = new App.Measurement.GainTestView( testData, curve, curve.CoordinateSystem, true, null );
					chart.AddCurve( curve );
					if( !showInputOutputCurve )
					{
						chart.RemoveCurve( curve );
					}
					if( !showGainValues )
					{
						((LineCurve)newTestUI.GetAdditionalCurves()[0]).TextMarkerVisible = false;
						chart.RemoveCurve( newTestUI.GetAdditionalCurves()[0] );
					}
					((App.Measurement.GainTestView)newTestUI).SetMainAndGainVisibility( showInputOutputCurve, showGainValues );
					break;
			}

			// Movability follows CurveLabelsMovable when the curve is created; changing the
			// property later affects only curves built afterwards.
			newTestUI.MakeCurveLabelsMovable( CurveLabelsMovable );

			if( newTestUI.TestCurve.GetType() == typeof(LineCurve) )
			{
				CurveTextMarker marker = ((LineCurve)newTestUI.TestCurve).CurveTextMarker;
				marker.MouseClicked += new MarkerMouseClickedDelegate( OnMouseUpCurveTextMarker );
				marker.MouseEnter += new MarkerMouseEnter( OnMouseEnterCurveTextMarker );
				marker.MouseLeave += new MarkerMouseLeave( OnMouseLeaveCurveTextMarker );
				marker.MarkerMoved += new MarkerMovedDelegate( OnMarkerMoved );

				// Input/output tests also get click and move handling on their gain label
				// (additional index 0). Response-gain tests get full handling on the gain label at
				// index 1, but only when that curve is shown. Bar curves get no MarkerMoved
				// handler, so their labels never set a pending position.
				if( testData.TestGroup() == MeasurementGroup.InputOutput )
				{
					App.Measurement.GainTestView gainTestView = (App.Measurement.GainTestView)newTestUI;
					((LineCurve)gainTestView.GainCurve).CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate( OnMouseUpCurveTextMarker );
					((LineCurve)newTestUI.GetAdditionalCurves()[0]).CurveTextMarker.MarkerMoved += new MarkerMovedDelegate( OnMarkerMoved );
				}
				else if( showGainCurve )
				{
					CurveTextMarker gainMarker = ((LineCurve)newTestUI.GetAdditionalCurves()[1]).CurveTextMarker;
					gainMarker.MouseClicked += new MarkerMouseClickedDelegate( OnMouseUpCurveTextMarker );
					gainMarker.MouseEnter += new MarkerMouseEnter( OnMouseEnterCurveTextMarker );
					gainMarker.MouseLeave += new MarkerMouseLeave( OnMouseLeaveCurveTextMarker );
					gainMarker.MarkerMoved += new MarkerMovedDelegate( OnMarkerMoved );
				}
			}
			else if( newTestUI.TestCurve.GetType() == typeof(BarCurve) )
			{
				CurveTextMarker marker = ((BarCurve)newTestUI.TestCurve).CurveTextMarker;
				marker.MouseClicked += new MarkerMouseClickedDelegate( OnMouseUpCurveTextMarker );
				marker.MouseEnter += new MarkerMouseEnter( OnMouseEnterCurveTextMarker );
				marker.MouseLeave += new MarkerMouseLeave( OnMouseLeaveCurveTextMarker );
			}

			return newTestUI;
		}

		/// <summary>
		/// 표시할 검사데이터의 곡선을 다시 만드는 함수
		/// </summary>
		private void OnUpdateTestCurveInformation()
		{
			// Rebuilds all test curves from the session's list of tests to show. Old TestUIs are
			// removed, one is created per test, all labels are shown and the active logic's
			// current test is selected. Ignored while hidden; OnVisibleChanged rebuilds on show.
			if( !this.Visible )
			{
				return;
			}

			ClearTestUI();

			foreach( ZALNERO.REM.TestData.TestData testData in mainlogic.SessionLogic.GetTestDataToShow() )
			{
				TestUI newTestUI = CreateTestUI( testData );
				if( newTestUI != null )
				{
					listTestUI.Add( newTestUI );
				}
			}

			foreach( TestUI testui in listTestUI )
			{
				testui.CurveTextMarkerVisible = true;
			}

			if( logic != null && logic.TestDataSet != null )
			{
				FindUpdateTestInformationUI( logic.TestDataSet.CurrentTest );
			}

			this.chart.UpdateUi();
			this.chartResponse.UpdateUi();
		}

		/// <summary>
		/// 로직의 이벤트를 등록하거나 해제하는 함수
		/// </summary>
		private void RegisterLogicEvents( TestLogic testLogic, bool register )
		{
			// Attaches or detaches this control's handlers on testLogic, together with the
			// combined logic's single-frequency and delete events. Insertion-gain logic is never
			// handled through testLogic. Its handlers are removed on every call and re-added only
			// while checkboxSPL is checked, so they cannot stack and they follow the checkbox.
			// lgcResponseGainInputOutput and lgcInsertionGain must be set before any call with a
			// non-null logic.
			if( testLogic == null )
			{
				return;
			}

			// Removing a handler that is not attached has no effect in C#, so callers can
			// unregister before every register without tracking what is attached.
			if( register && testLogic.TestSetup.TestType != REMTestType.InsertionGainContinuous )
			{
				testLogic.TestCreatedEvent += new ZALNERO.REM.MainLogic.TestCreatedDelegate( OnTestCreated );
				testLogic.UpdateTestCurveEvent += new ZALNERO.REM.MainLogic.UpdateTestCurveDelegate( OnUpdateTestCurve );
				testLogic.FreezeCurveEvent += new ZALNERO.REM.MainLogic.FreezeCurveDelegate( OnTestData );
				lgcResponseGainInputOutput.SingleFrequencyEvent += new ZALNERO.REM.MainLogic.SingleFrequencyDelegate( OnSingleFrequency );
				lgcResponseGainInputOutput.TestDeletedEvent += new ZALNERO.REM.MainLogic.TestDeletedDelegate( OnTestDataForStateChanged );
				lgcResponseGainInputOutput.TestsDeletedEvent += new ZALNERO.REM.MainLogic.TestsDeletedDelegate( OnTestDataForDeleteEvent );
				testLogic.MesurementEndedEvent += new ZALNERO.REM.MainLogic.MeasurementEndedDelagate( OnTestEnded );
			}
			else if( testLogic.TestSetup.TestType != REMTestType.InsertionGainContinuous )
			{
				testLogic.TestCreatedEvent -= new ZALNERO.REM.MainLogic.TestCreatedDelegate( OnTestCreated );
				testLogic.UpdateTestCurveEvent -= new ZALNERO.REM.MainLogic.UpdateTestCurveDelegate( OnUpdateTestCurve );
				testLogic.FreezeCurveEvent -= new ZALNERO.REM.MainLogic.FreezeCurveDelegate( OnTestData );
				lgcResponseGainInputOutput.SingleFrequencyEvent -= new ZALNERO.REM.MainLogic.SingleFrequencyDelegate( OnSingleFrequency );
				lgcResponseGainInputOutput.TestDeletedEvent -= new ZALNERO.REM.MainLogic.TestDeletedDelegate( OnTestDataForStateChanged );
				testLogic.MesurementEndedEvent -= new ZALNERO.REM.MainLogic.MeasurementEndedDelagate( OnTestEnded );
				lgcResponseGainInputOutput.TestsDeletedEvent -= new ZALNERO.REM.MainLogic.TestsDeletedDelegate( OnTestDataForDeleteEvent );
			}

			// 삽입이득은 체크되어 있을 때만 이벤트를 받음
			lgcInsertionGain.TestCreatedEvent -= new ZALNERO.REM.MainLogic.TestCreatedDelegate( OnTestCreated );
			lgcInsertionGain.UpdateTestCurveEvent -= new ZALNERO.REM.MainLogic.UpdateTestCurveDelegate( OnUpdateTestCurve );
			lgcInsertionGain.FreezeCurveEvent -= new ZALNERO.REM.MainLogic.FreezeCurveDelegate( OnTestData );
			lgcInsertionGain.MesurementEndedEvent -= new ZALNERO.REM.MainLogic.MeasurementEndedDelagate( OnTestEnded );
			if( checkboxSPL.Checked )
			{
				lgcInsertionGain.TestCreatedEvent += new ZALNERO.REM.MainLogic.TestCreatedDelegate( OnTestCreated );
				lgcInsertionGain.UpdateTestCurveEvent += new ZALNERO.REM.MainLogic.UpdateTestCurveDelegate( OnUpdateTestCurve );
				lgcInsertionGain.FreezeCurveEvent += new ZALNERO.REM.MainLogic.FreezeCurveDelegate( OnTestData );
				lgcInsertionGain.MesurementEndedEvent += new ZALNERO.REM.MainLogic.MeasurementEndedDelagate( OnTestEnded );
			}
		}

		/// <summary>
		/// 현재 로직이 이 화면의 로직인지 확인하고 화면을 설정하는 함수
		/// </summary>
		private bool IsCurrentLogic( TestLogic testLogic )
		{
			// Accepts only the combined response-gain/input-output logic and prepares the control
			// for it. The first call adopts the logic's active test type; later calls push this
			// control's choice back into the logic. The old sub-logic is unregistered. When the
			// control is hidden, logic is cleared and false is returned; otherwise the active
			// sub-logic is picked and registered, and the information panel, stimulus slider and
			// targets are refreshed.
			if( testLogic == null )
			{
				return false;
			}
			if( testLogic.TestSetup.TestType != REMTestType.ResponseGainInputOutput )
			{
				return false;
			}

			lgcResponseGainInputOutput = (ResponseGainInputOutputLogic)testLogic;
			if( eActiveResponseGainInputOutput == REMTestType.None )
			{
				eActiveResponseGainInputOutput = lgcResponseGainInputOutput.ActiveTestType;
			}
			else if( eActiveResponseGainInputOutput != lgcResponseGainInputOutput.ActiveTestType )
			{
				lgcResponseGainInputOutput.ActiveTestType = eActiveResponseGainInputOutput;
			}

			if( logic != null )
			{
				RegisterLogicEvents( logic, false );
			}
			if( !this.Visible )
			{
				logic = null;
				return false;
			}

			lgcInputOutput = lgcResponseGainInputOutput.InputOutputLogic;
			lgcResponse = lgcResponseGainInputOutput.ResponseLogic;
			lgcInsertionGain = lgcResponseGainInputOutput.InsertionGainLogic;

			// A set input/output flag chooses the input/output logic. An active type of exactly
			// InsertionGainContinuous, with no other flag, switches to the insertion-gain logic.
			// Any other combination uses the response logic.
			if( (lgcResponseGainInputOutput.ActiveTestType & REMTestType.InputOutputIndependentTest) > 0 )
			{
				RegisterLogicEvents( logic, false );
				logic = lgcInputOutput;
				RegisterLogicEvents( logic, true );
			}
			else
			{
				RegisterLogicEvents( logic, false );
				logic = lgcResponse;
				RegisterLogicEvents( logic, true );
			}
			if( lgcResponseGainInputOutput.ActiveTestType == REMTestType.InsertionGainContinuous )
			{
				RegisterLogicEvents( logic, false );
				logic = lgcInsertionGain;
				RegisterLogicEvents( logic, true );
			}

			// Without data for the current ear the panel shows the logic's test information;
			// otherwise it shows the current test's curve information.
			if( logic != null && !logic.TestDataSet.HasData( mainlogic.CurrentEarSide ) )
			{
				List<string> labels = new List<string>();
				List<string> values = new List<string>();
				logic.GetTestInformation( labels, values );
				ShowTestInformation( labels, values );
			}
			else
			{
				List<string> labels = new List<string>();
				List<string> values = new List<string>();
				logic.TestDataSet.CurrentTest.GetCurveInformation( labels, values );
				ShowTestInformation( labels, values );
			}

			OctaveFrequencyList comboItems = new OctaveFrequencyList();
			// The slider is set from the input/output setup's stimulus frequency, converted to its
			// list index. The label then shows the frequency at that index.
			this.scrollBarStimulusFrequency.Value
				= comboItems.GetIndexForFrequency( ((TestSetupInputOutput)this.lgcInputOutput.TestSetup).StimulusFrequencey );
			this.labelStimulusFrequency.Text
				= comboItems.GetFrequency( this.scrollBarStimulusFrequency.Value ).ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn( 16424 );

			// Test curves are cleared here and rebuilt by OnUpdateTestCurveInformation, which
			// OnCurrentTestLogicChanged calls after this returns true.
			ClearTestUI();
			UpdateTargetData();
			return true;
		}

		private void ShowTestInformation( List<string> Labels, List<string> Values )
		{
			// The curve comment is passed only when the active logic's current test is for the ear
			// side now selected; otherwise it is empty.
			string comment = "";
			if( logic.TestDataSet.CurrentTest != null && logic.TestDataSet.CurrentTest.EarSide == mainlogic.CurrentEarSide )
			{
				comment = logic.TestDataSet.CurrentTest.CurveComment;
			}
			testInformationControl.AddLabels( Labels, Values, comment );
			testInformationControl.Update();
		}

		/// <summary>
		/// 두 차트의 좌표계와 축을 설정하는 함수
		/// </summary>
		private void SetupGraph()
		{
			// Configures the axes of both coordinate systems. The systems are created only once,
			// so ResetGraph can call this again and existing curves keep their systems. ysSPL has
			// a logarithmic frequency X axis from 100 to 12000 Hz labelled in kHz; ysLL has a
			// linear input-level X axis from 35 to 100. The advanced-gridlines setting chooses
			// denser labels and grid lines.
			bool showAdvancedGridlines = mainlogic.GeneralSettings.ShowAdvancedGridlines;
			chartResponse.SetSecondaryGridEnabled( showAdvancedGridlines );
			chart.SetSecondaryGridEnabled( showAdvancedGridlines );

            // 컨트롤좌표 부여
			if( ysSPL == null )
			{
				ysSPL = chartResponse.NewCoordinateSystem();
			}
			ysSPL.LockAxesAspectRatio( 100, 5000 );
			if( ysLL == null )
			{
				ysLL = chart.NewCoordinateSystem();
			}
			ysLL.LockAxesAspectRatio( 5000, 5000 );

			double minX;
			double maxX;

			#region 주파수 설정
			Axis xa = ysSPL.XAxis;
			minX = 100;
			maxX = 12000;
			xa.Min = minX;
			xa.Max = maxX;
			xa.SetUnits( REMCommon.Properties.Resource.textkHz, 1.0 );
			xa.Logarithmic = true;
			xa.LabelFormat = "0.###";
			xa.OrderIndex = -1;
			xa.UnitTextPosition = ZenveNo.MelleFen.UnitTextPlacement.Outside;

			// 초기화
			xa.ClearGridLines();
			xa.ClearLabels();
			xa.ClearLabels();
			xa.ClearTics();

			// Advanced mode labels 0.2 to 10 kHz and draws heavier lines at 100, 1000, 1600, 2500
			// and 10000 Hz plus an automatic grid. Otherwise octave labels run from 125 Hz to 8
			// kHz plus 10 kHz, each with a grid line.
			if( mainlogic.GeneralSettings.ShowAdvancedGridlines == true )
			{
				xa.AddCustomLabel( 200, "0.2" );
				xa.AddCustomLabel( 500, "0.5" );
				xa.AddCustomLabel( 1000, "1" );
				xa.AddCustomLabel( 1600, "1.6" );
				xa.AddCustomLabel( 2500, "2.5" );
				xa.AddCustomLabel( 4000, "4" );
				xa.AddCustomLabel( 8000, "8" );
				xa.AddCustomLabel( 10000, "10" );

				xa.AddGridLines( 2, LineStyle.Solid, 
					new double[] { 100, 1000, 1600, 2500, 10000 } );
				xa.SetAutoGrid( 10, LineStyle.Solid );
			}
			else
			{
				xa.AddCustomLabel( 125, "0.125" );
				xa.AddCustomLabel( 250, "0.250" );
				xa.AddCustomLabel( 500, "0.500" );
				xa.AddCustomLabel( 1000, "1" );
				xa.AddCustomLabel( 2000, "2" );
				xa.AddCustomLabel( 4000, "4" );
				xa.AddCustomLabel( 8000, "8" );
				xa.AddCustomLabel( 10000, "10" );

				xa.AddGridLines( LineStyle.Solid, 
					new double[] { 125, 250, 500, 1000, 2000, 4000, 8000, 10000 } );
			}
			#endregion

			#region SPL 설정
			Axis ya = ysSPL.YAxis;	// SPL
			ya.LabelFormat = "0";
			ya.SetUnits( REMCommon.Properties.Resource.textDB, 1.0d );
			ya.UnitTextPosition = ZenveNo.MelleFen.UnitTextPlacement.Outside;
			// The level range starts from the defaults for the combined measurement group and can
			// later be stepped with the Y-axis buttons.
			ya.Min = YaxisDefines.DefaultMinValue( MeasurementGroup.ResponseGainInputOutput );
			ya.Max = YaxisDefines.DefaultMaxValue( MeasurementGroup.ResponseGainInputOutput );
			ya.Logarithmic = false;

			// Grid 설정
			ya.ClearGridLines();
			ya.ClearLabels();
			ya.ClearLabels();
			ya.ClearTics();

			if( mainlogic.GeneralSettings.ShowAdvancedGridlines == true )
			{
				// 일정 간격으로 grid를 만들기
				ya.SetAutoGrid( 11, LineStyle.Solid, 2.0F );
				ya.SetAutoGrid( 55, LineStyle.Solid, 1.0F );
			}
			else
			{
				// 일정 간격으로 grid를 만들기
				ya.SetAutoGrid( 11, LineStyle.Solid, 1 );
			}

			// One label is added for each value YaxisDefines.GetRange returns between the current
			// minimum and maximum.
			ya.AddMultipleLabels( 1, YaxisDefines.GetRange( ya.Min, ya.Max ) );
			#endregion

			#region 입력 레벨 설정
			// The local variable ya now holds the X axis of ysLL, the input-level axis.
			ya = ysLL.XAxis;	// IL
			ya.ClearGridLines();
			ya.ClearLabels();
			ya.ClearTics();
			ya.Min = 35.0;
			ya.Max = 100.0;
			ya.SetUnits( REMCommon.Properties.Resource.textDB, 1.0 );
			ya.Logarithmic = false;
			ya.LabelFormat = "0";
			ya.OrderIndex = -1;
			ya.UnitTextPosition = ZenveNo.MelleFen.UnitTextPlacement.Outside;

			ya.AddCustomLabel( 40, "40" );
			ya.AddCustomLabel( 50, "50" );
			ya.AddCustomLabel( 60, "60" );
			ya.AddCustomLabel( 70, "70" );
			ya.AddCustomLabel( 80, "80" );
			ya.AddCustomLabel( 90, "90" );
			ya.AddCustomLabel( 100, "100" );
			// Advanced mode draws heavier lines every 10 dB and thin lines every 2 dB from 36 to
			// 98.
			if( mainlogic.GeneralSettings.ShowAdvancedGridlines == true )
			{
				ya.AddGridLines( 2, LineStyle.Solid,
					new double[] { 40, 50, 60, 70, 80, 90, 100 } );

				ya.AddGridLines( 1, LineStyle.Solid,
					new double[] { 36, 38, 42, 44, 46, 48, 52, 54, 56, 58, 62, 64, 66, 68 } );

				ya.AddGridLines( 1, LineStyle.Solid,
					new double[] { 72, 74, 76, 78, 82, 84, 86, 88, 92, 94, 96, 98 } );
			}
			else
			{
				ya.AddGridLines( LineStyle.Solid,
					new double[] { 40, 50, 60, 70, 80, 90, 100 } );
			}

			// ysLL's Y axis repeats the response Y setup, so output levels on both charts start
			// from the same default range.
			ya = ysLL.YAxis;	// SPL
			ya.LabelFormat = "0";
			ya.SetUnits( REMCommon.Properties.Resource.textDB, 1.0 );
			ya.UnitTextPosition = ZenveNo.MelleFen.UnitTextPlacement.Outside;
			ya.Min = YaxisDefines.DefaultMinValue( MeasurementGroup.ResponseGainInputOutput );
			ya.Max = YaxisDefines.DefaultMaxValue( MeasurementGroup.ResponseGainInputOutput );
			ya.Logarithmic = false;

			// Grid 설정
			ya.ClearGridLines();
			ya.ClearLabels();
			ya.ClearLabels();
			ya.ClearTics();

			if( mainlogic.GeneralSettings.ShowAdvancedGridlines == true )
			{
				// 일정 간격으로 grid를 만들기
				ya.SetAutoGrid( 11, LineStyle.Solid, 2.0F );
				ya.SetAutoGrid( 55, LineStyle.Solid, 1.0F );
			}
			else
			{
				// 일정 간격으로 grid를 만들기
				ya.SetAutoGrid( 11, LineStyle.Solid );
			}
			ya.AddMultipleLabels( 1, YaxisDefines.GetRange( ya.Min, ya.Max ) );
			#endregion
		}

		/// <summary>
		/// 각 차트의 배경 곡선을 다시 만드는 함수
		/// </summary>
		private void UpdateTuningCurve()
		{
			// Recreates both background bands. Each is a FilledCurve whose DataList is the lower
			// edge and DataList2 the upper edge, starting from fixed points that MeasureGuide then
			// fits to the axes. They get ear colours at alpha 30 (red for left, blue otherwise,
			// transparent for both ears) and are added at order -5.
			if( this.fiicurve != null )
			{
				this.chartResponse.RemoveCurve( this.fiicurve );
			}
			if( this.fiicurve2 != null )
			{
				this.chart.RemoveCurve( this.fiicurve2 );
			}

			this.fiicurve = chartResponse.NewCurve<FilledCurve>();
			this.fiicurve.CoordinateSystem = ysSPL;
			this.fiicurve.DataList.Add( new XYPoint( 100, 40 ) );
			this.fiicurve.DataList.Add( new XYPoint( 12000, 40 ) );
			this.fiicurve.DataList2.Add( new XYPoint( 100, 150 ) );
			this.fiicurve.DataList2.Add( new XYPoint( 12000, 150 ) );

			this.fiicurve2 = chart.NewCurve<FilledCurve>();
			this.fiicurve2.CoordinateSystem = ysLL;
			this.fiicurve2.DataList.Add( new XYPoint( 35, 40 ) );
			this.fiicurve2.DataList.Add( new XYPoint( 100, 40 ) );
			this.fiicurve2.DataList2.Add( new XYPoint( 35, 150 ) );
			this.fiicurve2.DataList2.Add( new XYPoint( 100, 150 ) );

			System.Drawing.Color color = mainlogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left
				? System.Drawing.Color.Red : System.Drawing.Color.Blue;
			if( mainlogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both )
			{
				color = System.Drawing.Color.Transparent;
			}

			this.fiicurve.Color2 = this.fiicurve2.Color2 = System.Drawing.Color.Transparent;
			this.fiicurve.Color = this.fiicurve2.Color = System.Drawing.Color.FromArgb( 30, color );

			// Once a logic is stored, SetupAxisMethod recolours the bands at alpha 40 to show
			// which chart is active.
			SetupAxisMethod();
			MeasureGuide();

			chartResponse.AddCurve( -5, this.fiicurve );
			chart.AddCurve( -5, this.fiicurve2 );
		}

		/// <summary>
		/// 선택된 검사에 따라 배경 곡선의 색과 현재 로직을 설정하는 함수
		/// </summary>
		private void SetupAxisMethod()
		{
			// Tints the active chart's band in the ear colour at alpha 40. The other band gets
			// FromArgb(40, Transparent), a faint white, because Color.Transparent has white RGB.
			// It also points logic at the active type: input/output logic when that flag is set,
			// otherwise insertion-gain logic when eActiveResponseGainInputOutput is exactly
			// InsertionGainContinuous, else response logic, with events re-registered around the
			// switch.
			if( fiicurve == null || fiicurve2 == null )
			{
				return;
			}
			if( lgcResponseGainInputOutput == null )
			{
				return;
			}

			System.Drawing.Color color = mainlogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left
				? System.Drawing.Color.Red : System.Drawing.Color.Blue;
			if( mainlogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both )
			{
				color = System.Drawing.Color.Transparent;
			}

            System.Drawing.Color transparentColor = System.Drawing.Color.Transparent;         
			if( ( lgcResponseGainInputOutput.ActiveTestType & REMTestType.InputOutputIndependentTest ) > 0 )
			{
				fiicurve2.Color2 = System.Drawing.Color.Transparent;
				fiicurve2.Color = System.Drawing.Color.FromArgb( 40, color );
				fiicurve.Color2 = System.Drawing.Color.FromArgb( 40, transparentColor );
				fiicurve.Color = System.Drawing.Color.FromArgb( 40, transparentColor );

				RegisterLogicEvents( logic, false );

				logic = lgcInputOutput;

				RegisterLogicEvents( logic, true );
			}
			else
			{
				fiicurve.Color2 = System.Drawing.Color.Transparent;
				fiicurve.Color = System.Drawing.Color.FromArgb( 40, color );
				fiicurve2.Color2 = System.Drawing.Color.FromArgb( 40, transparentColor );
				fiicurve2.Color = System.Drawing.Color.FromArgb( 40, transparentColor );

				RegisterLogicEvents( logic, false );
				if (this.eActiveResponseGainInputOutput == REMTestType.InsertionGainContinuous)
				{
					logic = lgcInsertionGain;
				}
				else
				{
					logic = lgcResponse;
				}

				RegisterLogicEvents( logic, true );
			}

			fiicurve2.DataChanged();
			fiicurve.DataChanged();
		}

		public void ChangeSmoothing(bool increase)
		{
			// Steps the smoothing index of the current test of the logic that matches the active
			// type, kept within 0 to 10; at a limit the call changes nothing (10 with increase
			// stays 10). Outside a measurement the selected curve is redrawn at once; during one,
			// this method requests no redraw.
			TestLogic SmoothingLogic = lgcResponse;
			if (this.eActiveResponseGainInputOutput == REMTestType.InputOutputIndependentTest)
			{
				SmoothingLogic = lgcInputOutput;
			}
			else if (this.eActiveResponseGainInputOutput == REMTestType.InsertionGainContinuous)
			{
				SmoothingLogic = lgcInsertionGain;
			}
			if (SmoothingLogic == null || SmoothingLogic.TestDataSet.CurrentTest == null)
			{
				return;
			}
			if (this.lastTestState == TestRunningState.Running)
			{
				if (increase == true && SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
				{
					SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex++;
				}
				else if (increase == false && SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
				{
					SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex--;
				}
			}
			else
			{
				if (increase == true && SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
				{
					SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex++;
				}
				else if (increase == false && SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
				{
					SmoothingLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex--;
				}

				if (targetsTestUI != null)
				{
					targetsTestUI.UpdateCurve();
				}
			}
		}

		/// <summary>
		/// Reads the combined logic's active test type; only valid after IsCurrentLogic has stored
		/// that logic.
		/// </summary>
		public REMTestType ActiveMeasurement
		{
			get
			{
				return lgcResponseGainInputOutput.ActiveTestType;
			}
		}

		/// <summary>
		/// Steps the response chart's Y range. Returns false and does nothing while a mouse button
		/// is held on either chart, because the wheel then changes smoothing (see OnMouseWheel).
		/// </summary>
		public bool OffsetYaxis(bool increase)
		{
			if( this.isMouseDownOnChart == true )
			{
				return false;
			}

			isIncreaseYaxisOffset = increase;
			this.chartResponse.StepYAxisRange( increase );

			return true;
		}

		/// <summary>
		/// Sizes the two table columns from the screen X of input level 35 on the input/output
		/// chart; padding is that X minus 3. For a width of 1000 and an X of 53, padding is 50,
		/// calc = (1000 − 100) / 1.644 ≈ 547.4 and percentage = (547.4 + 50) / 1000 ≈ 0.597. Column
		/// 0 then gets 59.7 % and column 1 40.3 %. Skipped while hidden or before the coordinate
		/// systems exist.
		/// </summary>
		private void tchart_OnSizeChanged( object sender, System.EventArgs e )
		{
			if( this.Visible == false )
			{
				return;
			}
			if( ysLL == null || ysSPL == null )
			{
				return;
			}

			int testWidth = this.Width;

			// Layout is suspended while both column styles are replaced, so the table lays out
			// once.
			this.tableLayoutMain.SuspendLayout();

			System.Drawing.Point pt = ysLL.ToScreen( new XYPoint( 35, ysLL.YAxis.Min ) );
			int padding = pt.X - 3;
			double calc = (testWidth - (2 * padding)) / 1.644;
			double percentage = (calc + padding) / testWidth;

            tableLayoutMain.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, (float)percentage * 100);
            tableLayoutMain.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, (float)(100.0 - (percentage * 100)));

			this.tableLayoutMain.ResumeLayout();
		}

		/// <summary>
		/// A click on the input/output chart makes it active. The combined logic's active type
		/// becomes input/output only, events move to the input/output logic, and SetupAxisMethod
		/// recolours the bands.
		/// </summary>
		private void lineChartSPL_MouseClick( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if( logic != lgcInputOutput )
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = REMTestType.InputOutputIndependentTest;

				RegisterLogicEvents( logic, false );

				logic = lgcInputOutput;

				RegisterLogicEvents( logic, true );
			}

			SetupAxisMethod();
		}

		/// <summary>
		/// A click on the response chart clears the input/output flag and sets a flag on the
		/// combined logic for each checked response checkbox. Events then move to the response
		/// logic and the bands are recoloured.
		/// </summary>
		private void lineChartLL_MouseClick( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType &= ~REMTestType.InputOutputIndependentTest;
			if( chechboxSPL_LL.Checked == true )
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType |= REMTestType.ResponseGainContinuous;
			}
			if( chechboxLL.Checked == true )
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType |= REMTestType.ResponseContinuous;
			}
			if( checkboxSPL.Checked == true )
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType |= REMTestType.InsertionGainContinuous;
			}
			eActiveResponseGainInputOutput = REMTestType.ResponseGainContinuous;
			eActiveResponseGainInputOutput |= REMTestType.ResponseContinuous;
			eActiveResponseGainInputOutput &= ~REMTestType.ResponseGainContinuous;
			eActiveResponseGainInputOutput &= ~REMTestType.ResponseContinuous;

			if( logic != lgcResponse )
			{
				RegisterLogicEvents( logic, false );

				logic = lgcResponse;

				RegisterLogicEvents( logic, true );
			}

			SetupAxisMethod();
		}

		/// <summary>
		/// Setting it draws the guides for the chart under the mouse, or removes them.
		/// </summary>
		public bool CursorVisible
		{
			get
			{
				return isCursorVisible;
			}
			set
			{
				isCursorVisible = value;
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// 마우스 위치에 커서 가이드선과 값 마커를 표시하는 함수
		/// </summary>
		private void chart_LocationChanged( System.Drawing.Point point )
		{
			// Moves the crosshair, mirror line and value marker to a screen point; DrawGuideLine
			// must already have created the guide curves. Without a selected curve of this chart's
			// type that has measurements, the mouse position itself is used, and points outside
			// the axes are ignored. Otherwise the crosshair snaps to the highlighted curve's value
			// at the mouse X.
			CoordinateSystem guideSystem = curveInputGuide.CoordinateSystem;
			CoordinateSystem targetSystem = curveResponseTargetInputLevelGuide.CoordinateSystem;

			if( targetsTestUI == null || targetsTestUI.TestData.MeasurementData.Count <= 0 ||
				targetsTestUI.TestData.Settings.TestType != eTestType || targetsTestUI.HighlightedCurve == null )
			{
				XYPoint position = guideSystem.FromScreen( point );
				if( position.X < guideSystem.XAxis.Min || position.X > guideSystem.XAxis.Max )
				{
					return;
				}
				// With a reversed Y axis the minimum lies at the top, so the in-range test is
				// mirrored.
				if( ((REMChart)curveInputGuide.Parent).GetReverseYAxis() )
				{
					if( position.Y > guideSystem.YAxis.Min || position.Y < guideSystem.YAxis.Max )
					{
						return;
					}
				}
				else
				{
					if( position.Y < guideSystem.YAxis.Min || position.Y > guideSystem.YAxis.Max )
					{
						return;
					}
				}

				List<XYPoint> verticalLine = new List<XYPoint>();
				verticalLine.Add( new XYPoint( position.X, guideSystem.YAxis.Min ) );
				verticalLine.Add( new XYPoint( position.X, guideSystem.YAxis.Max ) );
				curveResponseGuide.DataList = verticalLine;

				List<XYPoint> horizontalLine = new List<XYPoint>();
				horizontalLine.Add( new XYPoint( guideSystem.XAxis.Min, position.Y ) );
				horizontalLine.Add( new XYPoint( guideSystem.XAxis.Max, position.Y ) );
				curveInputGuide.DataList = horizontalLine;

				// The mirror line crosses the other chart at the same Y value over that chart's
				// whole X range.
				List<XYPoint> targetLine = new List<XYPoint>();
				targetLine.Add( new XYPoint( targetSystem.XAxis.Min, position.Y ) );
				targetLine.Add( new XYPoint( targetSystem.XAxis.Max, position.Y ) );
				curveResponseTargetInputLevelGuide.DataList = targetLine;

				curveInputGuide.DataChanged();
				curveResponseGuide.DataChanged();
				curveResponseTargetInputLevelGuide.DataChanged();

				// The marker starts 20 px right of and above the mouse. If its box would cross the
				// plot's right edge it moves to the left of the mouse, and if its top would rise
				// above the plot it moves below. With the mouse at (400, 30), a 120×40 box and the
				// plot top at y 20, the marker y is 10; 10 − 40 = −30 < 20, so y becomes 30 + 40 +
				// 20 = 90.
				XYPoint markerPosition = guideSystem.FromScreen( new System.Drawing.Point( point.X + 20, point.Y - 20 ) );
				int markerX = point.X + 20;
				int markerY = point.Y - 20;
				System.Drawing.Size textBoxSize = textMarkerCurveInformation.TextBoxSize;
				if( textBoxSize.Width + guideSystem.ToScreen( markerPosition ).X > guideSystem.ToScreen( new XYPoint( guideSystem.XAxis.Max, 0 ) ).X )
				{
					markerPosition = guideSystem.FromScreen( new System.Drawing.Point( point.X - 20 - textBoxSize.Width, markerY ) );
				}
				System.Drawing.Point screenPosition = guideSystem.ToScreen( markerPosition );
				if( screenPosition.Y - textBoxSize.Height < guideSystem.ToScreen( new XYPoint( 0, guideSystem.YAxis.Max ) ).Y )
				{
					markerPosition = guideSystem.FromScreen( new System.Drawing.Point( markerX, point.Y + textBoxSize.Height + 20 ) );
					markerY = point.Y + textBoxSize.Height + 20;
					if( textBoxSize.Width + guideSystem.ToScreen( markerPosition ).X > guideSystem.ToScreen( new XYPoint( guideSystem.XAxis.Max, 0 ) ).X )
					{
						markerPosition = guideSystem.FromScreen( new System.Drawing.Point( point.X - 20 - textBoxSize.Width, markerY ) );
					}
				}
				textMarkerCurveInformation.Position = markerPosition;
				textMarkerCurveInformation.Text = GetCursorText( textMarkerCurveInformation.CoordinateSystem, position );
				return;
			}

			// 선택된 곡선 위의 값을 표시
			XYPoint curvePosition = curveInputGuide.Parent.GetCurvePosition( targetsTestUI.HighlightedCurve, point.X );
			// The curve's value at the mouse X comes from the parent chart; if that value lies
			// outside the Y range, nothing moves.
			if( ((REMChart)curveInputGuide.Parent).GetReverseYAxis() )
			{
				if( curvePosition.Y > guideSystem.YAxis.Min || curvePosition.Y < guideSystem.YAxis.Max )
				{
					return;
				}
			}
			else
			{
				if( curvePosition.Y < guideSystem.YAxis.Min || curvePosition.Y > guideSystem.YAxis.Max )
				{
					return;
				}
			}

			List<XYPoint> curveVerticalLine = new List<XYPoint>();
			curveVerticalLine.Add( new XYPoint( curvePosition.X, guideSystem.YAxis.Min ) );
			curveVerticalLine.Add( new XYPoint( curvePosition.X, guideSystem.YAxis.Max ) );
			curveResponseGuide.DataList = curveVerticalLine;

			List<XYPoint> curveHorizontalLine = new List<XYPoint>();
			curveHorizontalLine.Add( new XYPoint( guideSystem.XAxis.Min, curvePosition.Y ) );
			curveHorizontalLine.Add( new XYPoint( guideSystem.XAxis.Max, curvePosition.Y ) );
			curveInputGuide.DataList = curveHorizontalLine;

			List<XYPoint> curveTargetLine = new List<XYPoint>();
			curveTargetLine.Add( new XYPoint( targetSystem.XAxis.Min, curvePosition.Y ) );
			curveTargetLine.Add( new XYPoint( targetSystem.XAxis.Max, curvePosition.Y ) );
			curveResponseTargetInputLevelGuide.DataList = curveTargetLine;

			curveInputGuide.DataChanged();
			curveResponseGuide.DataChanged();
			curveResponseTargetInputLevelGuide.DataChanged();

			// Marker placement repeats the rules above, but in the highlighted curve's coordinate
			// system.
			CoordinateSystem curveSystem = targetsTestUI.HighlightedCurve.CoordinateSystem;
			XYPoint curveMarkerPosition = curveSystem.FromScreen( new System.Drawing.Point( point.X + 20, point.Y - 20 ) );
			int curveMarkerX = point.X + 20;
			int curveMarkerY = point.Y - 20;
			System.Drawing.Size curveTextBoxSize = textMarkerCurveInformation.TextBoxSize;
			if( curveTextBoxSize.Width + curveSystem.ToScreen( curveMarkerPosition ).X > curveSystem.ToScreen( new XYPoint( curveSystem.XAxis.Max, 0 ) ).X )
			{
				curveMarkerPosition = curveSystem.FromScreen( new System.Drawing.Point( point.X - 20 - curveTextBoxSize.Width, curveMarkerY ) );
			}
			System.Drawing.Point curveScreenPosition = curveSystem.ToScreen( curveMarkerPosition );
			if( curveScreenPosition.Y - curveTextBoxSize.Height < curveSystem.ToScreen( new XYPoint( 0, curveSystem.YAxis.Max ) ).Y )
			{
				curveMarkerPosition = curveSystem.FromScreen( new System.Drawing.Point( curveMarkerX, point.Y + curveTextBoxSize.Height + 20 ) );
				curveMarkerY = point.Y + curveTextBoxSize.Height + 20;
				if( curveTextBoxSize.Width + curveSystem.ToScreen( curveMarkerPosition ).X > curveSystem.ToScreen( new XYPoint( curveSystem.XAxis.Max, 0 ) ).X )
				{
					curveMarkerPosition = curveSystem.FromScreen( new System.Drawing.Point( point.X - 20 - curveTextBoxSize.Width, curveMarkerY ) );
				}
			}
			textMarkerCurveInformation.Position = curveMarkerPosition;
			textMarkerCurveInformation.Text = GetCursorText( textMarkerCurveInformation.CoordinateSystem, curvePosition );
		}

		/// <summary>
		/// 커서 위치의 값을 문자열로 만드는 함수
		/// </summary>
		private string GetCursorText( CoordinateSystem coordinateSystem, XYPoint position )
		{
			// Builds the marker text from the position truncated to int (999.8 shows as 999).
			// ysSPL gives frequency and level text, ysLL gives input and output level text, and
			// any other system gives an empty string.
			string cursorText = "";
			int x = (int)position.X;
			int y = (int)position.Y;
			if( coordinateSystem == ysSPL )
			{
				cursorText = x.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn( 16640 ) + REMCommon.Properties.Resource.textHz
					+ StringLookup2.ResourceStrings.I8ugfGSjRn( 16646 ) + y.ToString()
					+ StringLookup2.ResourceStrings.I8ugfGSjRn( 16654 ) + REMCommon.Properties.Resource.textDBSPL;
			}
			else if( coordinateSystem == ysLL )
			{
				cursorText = x.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn( 16660 ) + REMCommon.Properties.Resource.textDB_SPL_In
					+ StringLookup2.ResourceStrings.I8ugfGSjRn( 16666 ) + y.ToString()
					+ StringLookup2.ResourceStrings.I8ugfGSjRn( 16674 ) + REMCommon.Properties.Resource.textDB_SPL_Out;
			}
			return cursorText;
		}

		private void chart_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if( !isCursorVisible )
			{
				return;
			}

			// Repeated move events at the same client point are dropped. ptMouse also keeps the
			// last point for OnOffsetYaxisChanged to redraw at.
			System.Drawing.Point pt = this.chart.PointToClient( System.Windows.Forms.Cursor.Position );
			if( pt.X == ptMouse.X && pt.Y == ptMouse.Y )
			{
				return;
			}

			ptMouse = new System.Drawing.Point( pt.X, pt.Y );

			chart_LocationChanged( pt );
		}

		private void chartResponse_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if( !isCursorVisible )
			{
				return;
			}

			System.Drawing.Point pt = this.chartResponse.PointToClient( System.Windows.Forms.Cursor.Position );
			if( pt.X == ptMouse.X && pt.Y == ptMouse.Y )
			{
				return;
			}

			ptMouse = new System.Drawing.Point( pt.X, pt.Y );

			chart_LocationChanged( pt );
		}

		private void chartResponse_MouseEnter( object sender, System.EventArgs e )
		{
            // Entering the response chart targets response-gain guides, or insertion-gain guides
            // when that is the selected test's type.
            this.eTestType = REMTestType.ResponseGainContinuous;
			if( targetsTestUI != null && targetsTestUI.TestData.Settings.TestType == REMTestType.InsertionGainContinuous )
			{
				this.eTestType = REMTestType.InsertionGainContinuous;
			}
			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// Leaving either chart removes the guides and sets eTestType to None, which stops
		/// DrawGuideLine until a chart is entered again.
		/// </summary>
		private void chartResponse_MouseLeave( object sender, System.EventArgs e )
		{
			if( isCursorVisible == true )
			{
				DrawGuideLine( false );

				this.eTestType = REMTestType.None;
			}
		}

		private void chart_MouseLeave( object sender, System.EventArgs e )
		{
			if( isCursorVisible == true )
			{
				DrawGuideLine( false );

				this.eTestType = REMTestType.None;
			}
		}

		private void chart_MouseEnter( object sender, System.EventArgs e )
		{
			// Entering the input/output chart targets input/output guides.
			this.eTestType = REMTestType.InputOutputIndependentTest;
			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		protected override void OnVisibleChanged( System.EventArgs e )
		{
			// Guides are removed on every visibility change and come back with the next
			// MouseEnter.
			base.OnVisibleChanged( e );				

			if( isCursorVisible == true )
			{
				DrawGuideLine( false );
			}

			if( Visible == true )
			{
                // On show, the information control is re-added to panelChart together with chart
                // and docked right. It must have been assigned through TestInformationControl
                // before this point.
                this.panelChart.Controls.Clear();
				this.panelChart.Controls.Add( this.testInformationControl );
				this.panelChart.Controls.Add( this.chart );

                this.testInformationControl.Dock = System.Windows.Forms.DockStyle.Right;
				this.testInformationControl.Visible = testInformationVisible;
			}
			if( this.Visible == true && this.lgcResponseGainInputOutput != null )
			{
				// eTestType is derived from the active type. The whole logic setup then runs
				// again, because handlers that fired while the control was hidden returned without
				// acting.
				REMTestType activeType = this.lgcResponseGainInputOutput.ActiveTestType;
				if( (activeType & REMTestType.InputOutputIndependentTest) > 0 )
				{
					this.eTestType = REMTestType.InputOutputIndependentTest;
				}
				else if( activeType == REMTestType.InsertionGainContinuous )
				{
					this.eTestType = REMTestType.InsertionGainContinuous;
				}
				else
				{
					this.eTestType = REMTestType.ResponseGainContinuous;
				}
				OnCurrentTestLogicChanged( lgcResponseGainInputOutput );
				UpdateTargetData();
			}
		}

		/// <summary>
		/// 스크롤바에 대한 값
		/// </summary>
		private void scrollBarStimulusFrequency_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// During a drag the label follows e.NewValue, while the frequency is written from the
			// slider's Value. In single-frequency mode it changes the running frequency; otherwise
			// it changes the input/output setup's stimulus frequency.
			OctaveFrequencyList comboItems = new OctaveFrequencyList();
			this.labelStimulusFrequency.Text
				= comboItems.GetFrequency( e.NewValue ).ToString() + " Hz";

			if( lgcResponseGainInputOutput.SingleFrequencyMode == true )
			{
				lgcResponseGainInputOutput.SingleFrequencyFrequencyLevel =
					comboItems.GetFrequency( this.scrollBarStimulusFrequency.Value );
			}
			else
			{
				((TestSetupInputOutput)this.lgcInputOutput.TestSetup).StimulusFrequencey
					= comboItems.GetFrequency( this.scrollBarStimulusFrequency.Value );
			}
		}

		public void SetInputlevel2( bool increase )
		{
			// Input-level steps apply only in response views. Each step changes the response
			// chart's level by 1 and redraws the targets.
			if( this.eActiveResponseGainInputOutput == REMTestType.InputOutputIndependentTest )
			{
				return;
			}

			if( increase == true )
			{
				this.chartResponse.InputlevelValue++;
			}
			else
			{
                this.chartResponse.InputlevelValue--;
			}

            UpdateTargetData();
		}

		public int InputLevel
		{
			private set
			{
				// The private setter does nothing in input/output mode; the getter always reads
				// the response chart.
				if( this.eActiveResponseGainInputOutput == REMTestType.InputOutputIndependentTest )
				{
					return;
				}
				this.chartResponse.InputlevelValue = value;
                UpdateTargetData();
			}
			get
			{
				return chartResponse.InputlevelValue;
			}
		}

		/// <summary>
		/// Read by CreateTestUI for new curves and by OnMouseUpCurveTextMarker to decide whether a
		/// dragged label is saved.
		/// </summary>
		public bool CurveLabelsMovable
		{
			set
			{
				bCurveLabelsMovable = value;
			}
			get
			{
				return bCurveLabelsMovable;
			}
		}

		/// <summary>
		/// Wired to rbLL's Click. It selects input/output mode with gain values and marks both the
		/// response-gain and insertion-gain input/output curves for printing, in the combined setup
		/// and in the active data set. The logic switch, rebuild and guide redraw run even when the
		/// sender is not checked.
		/// </summary>
		private void rbSPLoffset_CheckedChanged(object sender, System.EventArgs e)
		{
			if( ((ZenveNo.UI.RadioButton)sender).Checked == true )
			{
				this.eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = REMTestType.InputOutputIndependentTest;
				((TestSetupInputOutput)this.lgcInputOutput.TestSetup).ShowGainValues = true;
			}
			if( logic != lgcInputOutput )
			{
				RegisterLogicEvents( logic, false );

				logic = lgcInputOutput;

				RegisterLogicEvents( logic, true );
            }

            ((TestSetupResponseGainInputOutput)this.lgcResponseGainInputOutput.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.InputOutResponseGainCurve;
            ((TestSetupResponseGainInputOutput)this.lgcResponseGainInputOutput.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.InputOutInsertionGainCurve;
			// logic is the input/output logic at this point, so its data set receives the same
			// print flags.
			this.logic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.InputOutResponseGainCurve;
			this.logic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.InputOutInsertionGainCurve;
			SetupAxisMethod();
            OnUpdateTestCurveInformation();
			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// Wired to rbSPL_LL's CheckedChanged, so it runs on both check and uncheck; when checked
		/// it selects input/output mode with gain values. Printing includes the response-gain
		/// input/output curve and excludes the insertion-gain one.
		/// </summary>
		private void rbLLoffset_CheckedChanged(object sender, System.EventArgs e)
		{
			if( ((ZenveNo.UI.RadioButton)sender).Checked == true )
			{
                this.eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = REMTestType.InputOutputIndependentTest;
				((TestSetupInputOutput)this.lgcInputOutput.TestSetup).ShowGainValues = true;
			}
			if( logic != lgcInputOutput )
			{
				RegisterLogicEvents( logic, false );

				logic = lgcInputOutput;

				RegisterLogicEvents( logic, true );
			}

			((TestSetupResponseGainInputOutput)this.lgcResponseGainInputOutput.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.InputOutResponseGainCurve;
            ((TestSetupResponseGainInputOutput)this.lgcResponseGainInputOutput.TestSetup).CurvePrintState &= ~ResponseGainInputOutputCurveState.InputOutInsertionGainCurve;
			this.logic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.InputOutResponseGainCurve;
			this.logic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.InputOutInsertionGainCurve;
			SetupAxisMethod();
			
            OnUpdateTestCurveInformation();

			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// Wired to rbSPL's CheckedChanged; when checked it selects input/output mode without gain
		/// values. Printing excludes the response-gain input/output curve and includes the
		/// insertion-gain one.
		/// </summary>
		private void rbTLoffset_CheckedChanged(object sender, System.EventArgs e)
		{
			if( ((ZenveNo.UI.RadioButton)sender).Checked == true )
			{
				this.eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = REMTestType.InputOutputIndependentTest;
				((TestSetupInputOutput)this.lgcInputOutput.TestSetup).ShowGainValues = false;
			}
			if( logic != lgcInputOutput )
			{
				RegisterLogicEvents( logic, false );

				logic = lgcInputOutput;

				RegisterLogicEvents( logic, true );
            }

			((TestSetupResponseGainInputOutput)this.lgcResponseGainInputOutput.TestSetup).CurvePrintState &= ~ResponseGainInputOutputCurveState.InputOutResponseGainCurve;
			((TestSetupResponseGainInputOutput)this.lgcResponseGainInputOutput.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.InputOutInsertionGainCurve;
			this.logic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.InputOutResponseGainCurve;
			this.logic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.InputOutInsertionGainCurve;
			SetupAxisMethod();

			OnUpdateTestCurveInformation();

			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// isMouseDownOnChart is shared by both charts. While it is set, the wheel changes
		/// smoothing and OffsetYaxis is refused.
		/// </summary>
		private void chart_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			isMouseDownOnChart = false;
		}

		private void chart_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			isMouseDownOnChart = true;
		}

		/// <summary>
		/// The wheel changes smoothing only while a mouse button is held on a chart; a positive
		/// delta increases it.
		/// </summary>
		protected override void OnMouseWheel( System.Windows.Forms.MouseEventArgs e )
		{
			base.OnMouseWheel( e );

			if( isMouseDownOnChart )
			{
				if( e.Delta > 0 )
				{
					ChangeSmoothing( true );
				}
				else
				{
					ChangeSmoothing( false );
				}
			}
		}

		/// <summary>
		/// Finds the target behind a clicked target label and is ignored while a measurement runs.
		/// Target curves share their DataList instance with the TargetData they show, so matching
		/// is by reference. The stored targets are checked first, then the insertion-gain temporary
		/// target, and finally the response temporary target as a fallback. A right click opens a
		/// delete menu that carries the target in its Tag.
		/// </summary>
		private void OnMouseClickTargetMarker( object marker, System.Windows.Forms.MouseEventArgs e )
		{
			if( lastTestState == TestRunningState.Running )
			{
				return;
			}

			CurveTextMarker clickedMarker = (CurveTextMarker)marker;
			LineCurve clickedCurve = null;
			foreach( LineCurve targetCurve in CurveTargetData )
			{
				if( targetCurve.CurveTextMarker == clickedMarker )
				{
					clickedCurve = targetCurve;
					break;
				}
			}

			TargetData clickedTarget = null;
			foreach( TargetData target in lgcResponse.TestDataSet.Targets )
			{
				if( target.TargetDataList == clickedCurve.DataList )
				{
					clickedTarget = target;
					break;
				}
			}
			if( clickedTarget == null && lgcInsertionGain != null && lgcInsertionGain.TemporaryTarget != null &&
				clickedCurve.DataList == lgcInsertionGain.TemporaryTarget.TargetDataList )
			{
				clickedTarget = lgcInsertionGain.TemporaryTarget;
			}
			if( clickedTarget == null && lgcResponse.TemporaryTarget != null )
			{
				clickedTarget = lgcResponse.TemporaryTarget;
			}

			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				System.Windows.Forms.ContextMenu popupMenu = new System.Windows.Forms.ContextMenu();
				System.Windows.Forms.MenuItem menuItemDeleteTarget = new System.Windows.Forms.MenuItem( REMCommon.Properties.Resource.textDelete );
				menuItemDeleteTarget.Tag = clickedTarget;
				menuItemDeleteTarget.Click += new System.EventHandler( OnMenuClickedDeleteTarget );
				popupMenu.MenuItems.Add( menuItemDeleteTarget );
				popupMenu.Show( this.chartResponse, e.Location );
			}
		}

		/// <summary>
		/// Detaches the click handler and removes each target curve from the response chart before
		/// the list is emptied.
		/// </summary>
		private void ClearTargetCurves()
		{
			foreach( LineCurve targetCurve in CurveTargetData )
			{
				targetCurve.CurveTextMarker.MouseClicked -= new MarkerMouseClickedDelegate( OnMouseClickTargetMarker );
				this.chartResponse.RemoveCurve( targetCurve );
			}
			CurveTargetData.Clear();
		}

		/// <summary>
		/// 목표 곡선을 다시 그리는 함수
		/// </summary>
		private void UpdateTargetData()
		{
			// Redraws all target curves on the response chart from the response logic's targets.
			// Targets for the other ear, with no points, or whose type's checkbox is off are
			// skipped: response-gain targets need chechboxSPL_LL, insertion-gain targets
			// checkboxSPL and response targets chechboxLL. The temporary targets of the response
			// and insertion-gain logics follow under the same boxes. Returns when no response
			// logic is known yet.
			if( lgcResponse == null )
			{
				return;
			}

			ClearTargetCurves();

			foreach( TargetData target in lgcResponse.TestDataSet.Targets )
			{
				if( target.TestType == REMTestType.ResponseGainContinuous && !chechboxSPL_LL.Checked )
				{
					continue;
				}
				if( target.TestType == REMTestType.InsertionGainContinuous && !checkboxSPL.Checked )
				{
					continue;
				}
				if( target.TestType == REMTestType.ResponseContinuous && !chechboxLL.Checked )
				{
					continue;
				}
				if( target.TargetDataList.Count > 0 && target.EarSide == mainlogic.CurrentEarSide )
				{
					LineCurve targetCurve = chartResponse.NewCurve<LineCurve>();
					targetCurve.CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate( OnMouseClickTargetMarker );
					targetCurve.CoordinateSystem = ysSPL;
					chartResponse.AddCurve( targetCurve );
					// The curve uses the target's own list; OnMouseClickTargetMarker relies on
					// this to match by reference.
					targetCurve.DataList = target.TargetDataList;
					targetCurve.CurveTextMarker.Font = new System.Drawing.Font( StringLookup2.ResourceStrings.I8ugfGSjRn( 16690 ), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
					CurveTargetData.Add( targetCurve );
					targetCurve.TextMarkerVisible = true;
					// With the NAL_NL1 prescription, a combined-type target at input level 90 gets
					// a fixed resource label and red colour; every other target gets its handle
					// and grey.
					if( mainlogic.SessionLogic.TargetLogic != null &&
						mainlogic.SessionLogic.TargetLogic.FittingPrescriptionType == ZenveNo.FittingPrescription.FittingPrescriptionType.NAL_NL1 &&
						target.TestType == REMTestType.ResponseGainInputOutput && target.InputLevel == 90 )
					{
						targetCurve.CurveTextMarker.Text = StringLookup2.ResourceStrings.I8ugfGSjRn( 16706 );
						targetCurve.Color = System.Drawing.Color.Red;
					}
					else
					{
						targetCurve.CurveTextMarker.Text = target.TargetHandle();
						targetCurve.Color = System.Drawing.Color.Gray;
					}
					targetCurve.DataChanged();
				}
			}

			if( chechboxSPL_LL.Checked && lgcResponse != null && lgcResponse.TemporaryTarget != null && lgcResponse.TemporaryTarget.TargetDataList.Count > 0 )
			{
				LineCurve temporaryCurve = chartResponse.NewCurve<LineCurve>();
				temporaryCurve.LineStyle = LineStyle.Solid;
				temporaryCurve.CoordinateSystem = ysSPL;
				chartResponse.AddCurve( temporaryCurve );
				temporaryCurve.DataList = lgcResponse.TemporaryTarget.TargetDataList;
				CurveTargetData.Add( temporaryCurve );
				temporaryCurve.TextMarkerVisible = true;
				temporaryCurve.CurveTextMarker.Font = new System.Drawing.Font( StringLookup2.ResourceStrings.I8ugfGSjRn( 16720 ), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
				temporaryCurve.CurveTextMarker.Text = lgcResponse.TemporaryTarget.TargetHandle();
				temporaryCurve.CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate( OnMouseClickTargetMarker );
				temporaryCurve.Color = System.Drawing.Color.Gray;
			}

			if( checkboxSPL.Checked && lgcInsertionGain != null && lgcInsertionGain.TemporaryTarget != null && lgcInsertionGain.TemporaryTarget.TargetDataList.Count > 0 )
			{
				LineCurve temporaryCurve = chartResponse.NewCurve<LineCurve>();
				temporaryCurve.CoordinateSystem = ysSPL;
				chartResponse.AddCurve( temporaryCurve );
				temporaryCurve.DataList = lgcInsertionGain.TemporaryTarget.TargetDataList;
				CurveTargetData.Add( temporaryCurve );
				temporaryCurve.TextMarkerVisible = true;
				temporaryCurve.CurveTextMarker.Font = new System.Drawing.Font( StringLookup2.ResourceStrings.I8ugfGSjRn( 16736 ), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
				temporaryCurve.CurveTextMarker.Text = lgcInsertionGain.TemporaryTarget.TargetHandle();
				temporaryCurve.CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate( OnMouseClickTargetMarker );
				temporaryCurve.Color = System.Drawing.Color.Gray;
			}

			chartResponse.UpdateUi();
		}

		/// <summary>
		/// The menu item's Tag holds the target chosen in OnMouseClickTargetMarker.
		/// </summary>
		private void OnMenuClickedDeleteTarget( object sender, System.EventArgs args )
		{
			System.Windows.Forms.MenuItem menuItem = (System.Windows.Forms.MenuItem)sender;
			TargetData target = (TargetData)menuItem.Tag;
			mainlogic.SessionLogic.DeleteTarget( target );
			UpdateTargetData();
		}

		/// <summary>
		/// The value is also kept so OnVisibleChanged can restore the panel's visibility after
		/// re-adding it.
		/// </summary>
		public bool TestInformationVisible
		{
			set
			{
				testInformationControl.Visible = testInformationVisible = value;
				testInformationControl.Dock = System.Windows.Forms.DockStyle.Right;
			}
		}

		/// <summary>
		/// Assign this before the control is shown, since ShowTestInformation,
		/// FindUpdateTestInformationUI and OnVisibleChanged use it. Each assignment adds the event
		/// handlers again.
		/// </summary>
		public TestInformations TestInformationControl
		{
			set
			{
				testInformationControl = value;

				if( value != null )
				{
					testInformationControl.FittingPrescriptionChangedEvent += new ZALNERO.REM.MainLogic.FittingPrescriptionChangedDelegate(onFittingPrescriptionChanged);
					testInformationControl.CurveCommentChanged += new ZALNERO.REM.TestUI.InfoTextHandler(onEditTextChangedForTestInformation);
				}
			}
		}

        #region Curve Comments
        private void onEditTextChangedForTestInformation(string text)
        {
        }
        #endregion

        /// <summary>
        /// Information 에 있는 체크 박스에 변화가 생겼을 때 호출되는 메소드
        /// </summary>
        private void onFittingPrescriptionChanged(bool updated)
        {
            // Ignored while hidden. When the prescription was updated, the session recomputes its
            // prescription and predicted curves first; the targets are then redrawn in every case.
            if (this.Visible == false)
            {
                return;
            }

			if (updated == true)
			{
                this.mainlogic.SessionLogic.FittingPrescriptionChanged();
                this.mainlogic.SessionLogic.UpdatePredictedCurve();
			}

			UpdateTargetData();
		}		

		/// <summary>
		/// Wired to checkboxSPL. When the box is checked and the insertion-gain flag is absent, the
		/// flag is added; otherwise it is removed. Events then move to the response logic, the
		/// insertion-gain print flag is set or cleared to match, and curves, targets and guides are
		/// rebuilt. RegisterLogicEvents reads checkboxSPL, so insertion-gain events follow the box.
		/// </summary>
		private void cb_TestUseINOUTCheckStateChanged(object sender, System.EventArgs e)
		{
			if( lgcResponseGainInputOutput == null )
			{
				return;
			}

			if( ((ZenveNo.UI.CheckBox)sender).Checked == true && (lgcResponseGainInputOutput.ActiveTestType & REMTestType.InsertionGainContinuous) <= 0 )
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = this.lgcResponseGainInputOutput.ActiveTestType | REMTestType.InsertionGainContinuous;
			}
			else
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = this.lgcResponseGainInputOutput.ActiveTestType & ~REMTestType.InsertionGainContinuous;
			}

			if( logic != lgcResponse )
			{
				RegisterLogicEvents( logic, false );

				logic = lgcResponse;

				RegisterLogicEvents( logic, true );
            }

			if( ( eActiveResponseGainInputOutput & REMTestType.InsertionGainContinuous ) > 0 && ( logic.TestDataSet.CurvePrintState & ResponseGainInputOutputCurveState.ResponseInsertionGainCurve ) <= 0 )
			{
                logic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.ResponseInsertionGainCurve;
            }
			else
			{
                logic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.ResponseInsertionGainCurve;
			}

			SetupAxisMethod();
            OnUpdateTestCurveInformation();

			UpdateTargetData();

			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// Wired to chechboxLL; follows the same pattern for the response flag and the
		/// normalization print flag.
		/// </summary>
		private void cbTLoffset_CheckedChanged(object sender, System.EventArgs e)
		{
			if( lgcResponseGainInputOutput == null )
			{
				return;
			}

			if( ((ZenveNo.UI.CheckBox)sender).Checked == true && (lgcResponseGainInputOutput.ActiveTestType & REMTestType.ResponseContinuous) <= 0 )
			{
                eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = this.lgcResponseGainInputOutput.ActiveTestType | REMTestType.ResponseContinuous;
			}
			else
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = this.lgcResponseGainInputOutput.ActiveTestType & ~REMTestType.ResponseContinuous;
			}

			if( logic != lgcResponse )
			{
				RegisterLogicEvents( logic, false );

				logic = lgcResponse;

				RegisterLogicEvents( logic, true );
            }

			if( ( eActiveResponseGainInputOutput & REMTestType.ResponseContinuous ) > 0 && ( logic.TestDataSet.CurvePrintState & ResponseGainInputOutputCurveState.ResponseNormalizationCurve ) <= 0 )
			{
                logic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.ResponseNormalizationCurve;
            }
			else
			{
				logic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.ResponseNormalizationCurve;
			}

			SetupAxisMethod();
			OnUpdateTestCurveInformation();

			UpdateTargetData();

			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// Wired to chechboxSPL_LL; follows the same pattern for the response-gain flag and print
		/// flag. During construction it returns at once because no logic is stored yet.
		/// </summary>
		private void ckTGoffset_CheckedChanged(object sender, System.EventArgs e)
		{
			if( lgcResponseGainInputOutput == null )
			{
				return;
			}

			if( ((ZenveNo.UI.CheckBox)sender).Checked == true && (lgcResponseGainInputOutput.ActiveTestType & REMTestType.ResponseGainContinuous) <= 0 )
			{
                eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = this.lgcResponseGainInputOutput.ActiveTestType | REMTestType.ResponseGainContinuous;
			}
			else
			{
				eActiveResponseGainInputOutput = this.lgcResponseGainInputOutput.ActiveTestType = this.lgcResponseGainInputOutput.ActiveTestType & ~REMTestType.ResponseGainContinuous;
			}

			if( logic != lgcResponse )
			{
				RegisterLogicEvents( logic, false );

				logic = lgcResponse;

				RegisterLogicEvents( logic, true );
            }

			if( ( eActiveResponseGainInputOutput & REMTestType.ResponseGainContinuous ) > 0 && ( logic.TestDataSet.CurvePrintState & ResponseGainInputOutputCurveState.ResponseGainCurve ) <= 0 )
			{
                logic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.ResponseGainCurve;
            }
			else
			{
                logic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.ResponseGainCurve;
			}

			SetupAxisMethod();
			OnUpdateTestCurveInformation();

			UpdateTargetData();

			if( isCursorVisible == true )
			{
				DrawGuideLine( isCursorVisible );
			}
		}

		/// <summary>
		/// Keeps the frequency label in step with every change of the slider value, including
		/// changes made in code.
		/// </summary>
		private void scrollBarStimulusFrequency_ValueChanged( object sender, System.EventArgs e)
		{
			OctaveFrequencyList comboItems = new OctaveFrequencyList();
			this.labelStimulusFrequency.Text
				= comboItems.GetFrequency( this.scrollBarStimulusFrequency.Value ).ToString() + " (Hz)";
		}

		/// <summary>
		/// Re-applies the axis setup, then reruns the logic setup for the stored logic, which
		/// rebuilds the curves and bands.
		/// </summary>
		public void ResetGraph()
		{
			SetupGraph();
			OnCurrentTestLogicChanged( lgcResponseGainInputOutput );
		}

		public string ClientName
		{
			set
			{
			}
		}

		public void SetClientAge( ZenveNo.FittingPrescription.Age age )
		{
		}

		public void SetClientType( ZenveNo.FittingPrescription.ClientType clienttype )
		{
		}

		/// <summary>
		/// Steps the session's current test logic's temporary input level and mirrors the result on
		/// the response chart. The InputLevel setter ignores it in input/output mode.
		/// </summary>
		public void SetInputLevel( bool increase )
		{
			// 현재 사용하는 검사에 입력레벨 설정
			mainlogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel( increase );

			// 설정된 입력레벨을 가져옴
			InputLevel = mainlogic.SessionLogic.CurrentTestLogic.TemporaryInputLevel;
		}

		// 현재 화면에 표시되는 윈도우의 프로토콜이 바뀌었을 때 실행되는 함수
		public void ProtocolChanged()
		{
			// Syncs the input-level scroll bar with the response setup's first input level, and
			// the frequency slider with the input/output setup's stimulus frequency.
			this.chartResponse.InputlevelValue = ((TestSetupCommon)this.lgcResponse.TestSetup).InputLevel[0];
			OctaveFrequencyList comboItems = new OctaveFrequencyList();
			this.scrollBarStimulusFrequency.Value
				= comboItems.GetIndexForFrequency( ((TestSetupInputOutput)this.lgcInputOutput.TestSetup).StimulusFrequencey );
			this.labelStimulusFrequency.Text
				= comboItems.GetFrequency( this.scrollBarStimulusFrequency.Value ).ToString() + " Hz";
		}

		public void UpdateCurveLabel()
		{
		}

		/// <summary>
		/// Disposes the designer components, then the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer setup. It builds the two-by-two table: response chart at top left, input/output
		/// chart at top right, checkboxes below left, and radio buttons with the frequency slider
		/// below right. It also wires the mouse, checkbox, radio and slider events and gives the
		/// slider the range 16–176, starting at 16. rbSPL starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(ResponseGainInputOutput) );
			this.tableLayoutMain = new ZenveNo.UI.TableLayoutPanel();
			this.panelInputOutput = new ZenveNo.UI.Panel();
			this.rbSPL_LL = new ZenveNo.UI.RadioButton();
			this.rbSPL = new ZenveNo.UI.RadioButton();
			this.rbLL = new ZenveNo.UI.RadioButton();
			this.labelStimulusFrequency = new ZenveNo.UI.Label();
			this.scrollBarStimulusFrequency = new ZenveNo.UI.Slider();
			this.panelChart = new ZenveNo.UI.Panel();
			this.chart = new REMChart();
			this.panelChartResponse = new ZenveNo.UI.Panel();
			this.chartResponse = new REMChart();
			this.panelTestCombo = new ZenveNo.UI.Panel();
			this.checkboxSPL = new ZenveNo.UI.CheckBox();
			this.chechboxLL = new ZenveNo.UI.CheckBox();
			this.chechboxSPL_LL = new ZenveNo.UI.CheckBox();
			this.toolTip = new ZenveNo.UI.ToolTip();
			this.tableLayoutMain.SuspendLayout();
			this.panelInputOutput.SuspendLayout();
			this.panelChart.SuspendLayout();
			this.panelChartResponse.SuspendLayout();
			this.panelTestCombo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutMain
			// 
			resources.ApplyResources( this.tableLayoutMain, StringLookup2.ResourceStrings.I8ugfGSjRn( 16772 ) );
			// The two columns and rows the designer's layout settings held (a resource Mono cannot
			// apply); tchart_OnSizeChanged sets the column widths.
			this.tableLayoutMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 60F ) );
			this.tableLayoutMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 40F ) );
			this.tableLayoutMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tableLayoutMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.AutoSize ) );
			this.tableLayoutMain.Controls.Add( this.panelInputOutput, 1, 1 );
			this.tableLayoutMain.Controls.Add( this.panelChart, 1, 0 );
			this.tableLayoutMain.Controls.Add( this.panelChartResponse, 0, 0 );
			this.tableLayoutMain.Controls.Add( this.panelTestCombo, 0, 1 );
			this.tableLayoutMain.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 16810 );
			// 
			// panelInputOutput
			// 
			this.panelInputOutput.BackColor = System.Drawing.Color.White;
			this.panelInputOutput.Controls.Add( this.rbSPL_LL );
			this.panelInputOutput.Controls.Add( this.rbSPL );
			this.panelInputOutput.Controls.Add( this.rbLL );
			this.panelInputOutput.Controls.Add( this.labelStimulusFrequency );
			this.panelInputOutput.Controls.Add( this.scrollBarStimulusFrequency );
			resources.ApplyResources( this.panelInputOutput, StringLookup2.ResourceStrings.I8ugfGSjRn( 16848 ) );
			this.panelInputOutput.DropShadow = true;
			this.panelInputOutput.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 16878 );
			this.panelInputOutput.RoundCorners = ZenveNo.UI.Corners.All;
			// 
			// rbSPL_LL
			// 
			resources.ApplyResources( this.rbSPL_LL, StringLookup2.ResourceStrings.I8ugfGSjRn( 16908 ) );
			this.rbSPL_LL.ForeColor = System.Drawing.Color.Black;
			this.rbSPL_LL.Image = null;
			this.rbSPL_LL.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 16964 );
			this.rbSPL_LL.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Custom;
			this.rbSPL_LL.TabStop = true;
			this.rbSPL_LL.UseVisualStyleBackColor = true;
			this.rbSPL_LL.CheckedChanged += new System.EventHandler( this.rbLLoffset_CheckedChanged );
			// 
			// rbSPL
			// 
			resources.ApplyResources( this.rbSPL, StringLookup2.ResourceStrings.I8ugfGSjRn( 17020 ) );
			this.rbSPL.Checked = true;
			this.rbSPL.ForeColor = System.Drawing.Color.Black;
			this.rbSPL.Image = null;
			this.rbSPL.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17074 );
			this.rbSPL.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Custom;
			this.rbSPL.TabStop = true;
			this.rbSPL.UseVisualStyleBackColor = true;
			this.rbSPL.CheckedChanged += new System.EventHandler( this.rbTLoffset_CheckedChanged );
			// 
			// rbLL
			// 
			resources.ApplyResources( this.rbLL, StringLookup2.ResourceStrings.I8ugfGSjRn( 17128 ) );
			this.rbLL.ForeColor = System.Drawing.Color.Black;
			this.rbLL.Image = null;
			this.rbLL.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17184 );
			this.rbLL.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Custom;
			this.rbLL.TabStop = true;
			this.rbLL.UseVisualStyleBackColor = true;
			this.rbLL.Click += new System.EventHandler( this.rbSPLoffset_CheckedChanged );
			// 
			// labelStimulusFrequency
			// 
			resources.ApplyResources( this.labelStimulusFrequency, StringLookup2.ResourceStrings.I8ugfGSjRn( 17240 ) );
			this.labelStimulusFrequency.ForeColor = System.Drawing.Color.Black;
			this.labelStimulusFrequency.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17272 );
			this.labelStimulusFrequency.PaintType = ZenveNo.UI.Label.PaintTypes.Custom;
			this.labelStimulusFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// scrollBarStimulusFrequency
			// 
			resources.ApplyResources( this.scrollBarStimulusFrequency, StringLookup2.ResourceStrings.I8ugfGSjRn( 17304 ) );
			this.scrollBarStimulusFrequency.BackColor = System.Drawing.Color.Transparent;
			this.scrollBarStimulusFrequency.ForeColor = System.Drawing.Color.White;
			this.scrollBarStimulusFrequency.Maximum = 176;
			this.scrollBarStimulusFrequency.Minimum = 16;
			this.scrollBarStimulusFrequency.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17360 );
			this.scrollBarStimulusFrequency.PaintType = ZenveNo.UI.Slider.PaintTypes.Custom;
			this.scrollBarStimulusFrequency.TabStop = true;
			this.scrollBarStimulusFrequency.Value = 16;
			this.scrollBarStimulusFrequency.ValueChanged += new System.EventHandler( this.scrollBarStimulusFrequency_ValueChanged );
			this.scrollBarStimulusFrequency.Scroll += new System.Windows.Forms.ScrollEventHandler( this.scrollBarStimulusFrequency_Scroll );
			// 
			// panelChart
			// 
			this.panelChart.BackColor = System.Drawing.Color.White;
			this.panelChart.Controls.Add( this.chart );
			resources.ApplyResources( this.panelChart, StringLookup2.ResourceStrings.I8ugfGSjRn( 17416 ) );
			this.panelChart.DropShadow = true;
			this.panelChart.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17448 );
			this.panelChart.RoundCorners = ZenveNo.UI.Corners.All;
			// 
			// chart
			// 
			this.chart.BackColor = System.Drawing.Color.White;
			this.chart.CurvesInFront = false;
			this.chart.CustomMargin = new System.Windows.Forms.Padding( -1 );
			resources.ApplyResources( this.chart, StringLookup2.ResourceStrings.I8ugfGSjRn( 17480 ) );
			this.chart.InputlevelValue = 70;
			this.chart.LockMarkerToMouse = null;
			this.chart.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17516 );
			this.chart.ScrollBarInputLevelEnabled = true;
			this.chart.ScrollBarInputLevelVisible = false;
			this.chart.ShowCoordinateSystems = true;
			this.chart.TitleText = StringLookup2.ResourceStrings.I8ugfGSjRn( 17552 );
			this.chart.TitleTextColor = System.Drawing.Color.Black;
			this.chart.TitleTextFont = new System.Drawing.Font( StringLookup2.ResourceStrings.I8ugfGSjRn( 17580 ), 14f );
			this.chart.UpDownButtonVisible = false;
			this.chart.MouseLeave += new System.EventHandler( this.chart_MouseLeave );
			this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler( this.chart_MouseMove );
			this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler( this.chart_MouseDown );
			this.chart.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lineChartSPL_MouseClick );
			this.chart.MouseUp += new System.Windows.Forms.MouseEventHandler( this.chart_MouseUp );
			this.chart.MouseEnter += new System.EventHandler( this.chart_MouseEnter );
			// 
			// panelChartResponse
			// 
			this.panelChartResponse.BackColor = System.Drawing.Color.White;
			this.panelChartResponse.Controls.Add( this.chartResponse );
			resources.ApplyResources( this.panelChartResponse, StringLookup2.ResourceStrings.I8ugfGSjRn( 17624 ) );
			this.panelChartResponse.DropShadow = true;
			this.panelChartResponse.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17658 );
			this.panelChartResponse.RoundCorners = ZenveNo.UI.Corners.All;
			// 
			// chartResponse
			// 
			this.chartResponse.BackColor = System.Drawing.Color.White;
			this.chartResponse.CurvesInFront = false;
			this.chartResponse.CustomMargin = new System.Windows.Forms.Padding( -1 );
			resources.ApplyResources( this.chartResponse, StringLookup2.ResourceStrings.I8ugfGSjRn( 17692 ) );
			this.chartResponse.InputlevelValue = 70;
			this.chartResponse.LockMarkerToMouse = null;
			this.chartResponse.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17730 );
			this.chartResponse.ScrollBarInputLevelEnabled = true;
			this.chartResponse.ScrollBarInputLevelVisible = true;
			this.chartResponse.ShowCoordinateSystems = true;
			this.chartResponse.TitleText = StringLookup2.ResourceStrings.I8ugfGSjRn( 17768 );
			this.chartResponse.TitleTextColor = System.Drawing.Color.Black;
			this.chartResponse.TitleTextFont = new System.Drawing.Font( StringLookup2.ResourceStrings.I8ugfGSjRn( 17798 ), 14f );
			this.chartResponse.UpDownButtonVisible = true;
			this.chartResponse.MouseLeave += new System.EventHandler( this.chartResponse_MouseLeave );
			this.chartResponse.MouseMove += new System.Windows.Forms.MouseEventHandler( this.chartResponse_MouseMove );
			this.chartResponse.MouseDown += new System.Windows.Forms.MouseEventHandler( this.chart_MouseDown );
			this.chartResponse.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lineChartLL_MouseClick );
			this.chartResponse.MouseUp += new System.Windows.Forms.MouseEventHandler( this.chart_MouseUp );
			this.chartResponse.MouseEnter += new System.EventHandler( this.chartResponse_MouseEnter );
			// 
			// panelTestCombo
			// 
			this.panelTestCombo.BackColor = System.Drawing.Color.White;
			this.panelTestCombo.Controls.Add( this.checkboxSPL );
			this.panelTestCombo.Controls.Add( this.chechboxLL );
			this.panelTestCombo.Controls.Add( this.chechboxSPL_LL );
			resources.ApplyResources( this.panelTestCombo, StringLookup2.ResourceStrings.I8ugfGSjRn( 17842 ) );
			this.panelTestCombo.DropShadow = true;
			this.panelTestCombo.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17874 );
			this.panelTestCombo.RoundCorners = ZenveNo.UI.Corners.All;
			// 
			// checkboxSPL
			// 
			resources.ApplyResources( this.checkboxSPL, StringLookup2.ResourceStrings.I8ugfGSjRn( 17906 ) );
			this.checkboxSPL.ForeColor = System.Drawing.Color.Black;
			this.checkboxSPL.Image = null;
			this.checkboxSPL.MinimumSize = new System.Drawing.Size( 0, 0 );
			this.checkboxSPL.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17934 );
			this.checkboxSPL.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Custom;
			this.checkboxSPL.UseVisualStyleBackColor = true;
			this.checkboxSPL.CheckStateChanged += new System.EventHandler( this.cb_TestUseINOUTCheckStateChanged );
			// 
			// chechboxLL
			// 
			resources.ApplyResources( this.chechboxLL, StringLookup2.ResourceStrings.I8ugfGSjRn( 17962 ) );
			this.chechboxLL.ForeColor = System.Drawing.Color.Black;
			this.chechboxLL.Image = null;
			this.chechboxLL.MinimumSize = new System.Drawing.Size( 0, 0 );
			this.chechboxLL.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 17990 );
			this.chechboxLL.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Custom;
			this.chechboxLL.UseVisualStyleBackColor = true;
			this.chechboxLL.CheckStateChanged += new System.EventHandler( this.cbTLoffset_CheckedChanged );
			// 
			// chechboxSPL_LL
			// 
			resources.ApplyResources( this.chechboxSPL_LL, StringLookup2.ResourceStrings.I8ugfGSjRn( 18018 ) );
			this.chechboxSPL_LL.ForeColor = System.Drawing.Color.Black;
			this.chechboxSPL_LL.Image = null;
			this.chechboxSPL_LL.MinimumSize = new System.Drawing.Size( 0, 0 );
			this.chechboxSPL_LL.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 18046 );
			this.chechboxSPL_LL.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Custom;
			this.chechboxSPL_LL.UseVisualStyleBackColor = true;
			this.chechboxSPL_LL.CheckStateChanged += new System.EventHandler( this.ckTGoffset_CheckedChanged );
			// 
			// toolTip
			// 
			this.toolTip.BackColor = System.Drawing.Color.Transparent;
			((System.Windows.Forms.ToolTip)this.toolTip).OwnerDraw = true;
			// 
			// ResponseGainInputOutput
			// 
			resources.ApplyResources( this, StringLookup2.ResourceStrings.I8ugfGSjRn( 18074 ) );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.tableLayoutMain );
			this.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 18088 );
			this.SizeChanged += new System.EventHandler( this.tchart_OnSizeChanged );
			this.tableLayoutMain.ResumeLayout( false );
			this.panelInputOutput.ResumeLayout( false );
			this.panelInputOutput.PerformLayout();
			this.panelChart.ResumeLayout( false );
			this.panelChartResponse.ResumeLayout( false );
			this.panelTestCombo.ResumeLayout( false );
			this.panelTestCombo.PerformLayout();
			this.ResumeLayout( false );
		}
		#endregion
	}
	#endregion 클래스 : ResponseGainInputOutput
}

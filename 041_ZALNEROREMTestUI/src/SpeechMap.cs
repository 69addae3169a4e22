/*
 * A Windows Forms control that draws speech-mapping measurements on two charts, one left and one
 * right, and rebuilds them when the session, the protocol, the test logic or the ear side changes.
 * New results come in through OnTestCreated, which moves to the UI thread, creates a line curve on
 * the chart for the data's ear, wraps it in a TestUI and records it in testUis and in the per-ear
 * fields. Most handlers then run the same refresh sequence: AddTargetCurves, RebuildCurves and
 * RefreshCharts. Shared fields such as testLogic, isEnabled, the checkbox states and the phoneme
 * and example flags decide which curves, titles and controls appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.TestData;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestUI.Properties;
using REMCommon.Properties;
using ToolTip = ZenveNo.UI.ToolTip;
using CheckBox = ZenveNo.UI.CheckBox;
using Panel = ZenveNo.UI.Panel;
using RadioButton = ZenveNo.UI.RadioButton;
using TableLayoutPanel = ZenveNo.UI.TableLayoutPanel;
using REMCommon.Overlay.UI;
using System.Runtime.CompilerServices;

namespace ZALNERO.REM.TestUI
{
    public partial class SpeechMap : UserControl, IContentClient, ICurveUpdates
    {
        #region Private Readonly Fields
        /// <summary>
        /// Created in the constructor as owner-drawn with a transparent background, so its look
        /// comes entirely from custom drawing.
        /// </summary>
        private readonly ToolTip chartToolTip;
        /// <summary>
        /// Shared singleton taken in the constructor; it supplies SessionLogic, CurrentEarSide,
        /// SwapReferenceMicrophone and the session manager used throughout.
        /// </summary>
        private readonly MainLogic.MainLogic mainLogic;

        private FilledCurve filledCurve;
        private FilledCurve axisCurve;
        private FilledCurve filledCurveThree;
        private FilledCurve filledCurveFour;
        private FilledCurve filledCurveFive;
        private FilledCurve filledCurveSix;
        private FilledCurve filledCurveSeven;
        private FilledCurve filledCurveEight;
        private PointsCurve pointsCurveOne;
        private PointsCurve pointsCurveTwo;
        private LineCurve lineCurveOne;
        private LineCurve lineCurveTwo;

        #endregion

        #region Private fields

        /// <summary>
        /// Holds one TestUI per test curve shown. OnTestCreated appends to it and ClearTests
        /// detaches every entry's curves before emptying it.
        /// </summary>
        private readonly List<TestUI> testUis = new List<TestUI>();
        
        /// <summary>
        /// ShowCurveContextMenu searches this list to find the target line that owns a clicked text
        /// marker.
        /// </summary>
        private readonly List<LineCurve> targetLineCurves = new List<LineCurve>();
        private CoordinateSystem primaryCoordinates;
        private CoordinateSystem secondaryCoordinates;

        /// <summary>
        /// Stays null until a test logic is set, and the session, protocol and ear-side handlers do
        /// nothing while it is null.
        /// </summary>
        private TestLogic testLogic;
        /// <summary>
        /// The TestUI passed to SelectTestUi after a new test arrives. In both-ear mode only
        /// right-ear tests replace it, while left-ear tests go to leftTest and leftEarTest.
        /// </summary>
        private TestUI activeTestUi;
        private TestUI leftTest;
        /// <summary>
        /// leftEarTest and rightEarTestUi keep the last test per ear in both-ear mode, so
        /// OnEarSideChanged can select the matching one when a single ear is chosen.
        /// </summary>
        private TestUI leftEarTest;
        private TestUI rightEarTestUi;
        /// <summary>
        /// When true, RefreshCharts calls SetupCurves(true) after redrawing.
        /// </summary>
        private bool cursorShown;

        private LineCurve cursorLineA;
        private LineCurve cursorLineB;
        private LineCurve cursorLineC;
        private TextMarker cursorLabel;

        #endregion

        #region Public Fields

        /// <summary>
        /// Write-only flag. Setting it to false also hides the curve information dialog if one
        /// exists.
        /// </summary>
        public bool IsActivated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            activatedState = value;

            if (!value && curveInfoDialog != null)
            {
                curveInfoDialog.Hide();
            }

        }
        }

        /// <summary>
        /// Uses the same name as the inherited control property. Code that holds a SpeechMap
        /// reference reads isEnabled, while code that holds a Control reference still gets the base
        /// property.
        /// </summary>
        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isEnabled;
            }
        }
        #endregion

        /// <summary>
        /// Starts at Left. ShowCurveContextMenu uses it to choose the chart the menu appears over,
        /// with Right selecting rightChart.
        /// </summary>
        private EarSide earSide = EarSide.Left;
        private Point cursorPosition;
        private bool isPointerDown;
        private bool hasPendingLabelMove;
        /// <summary>
        /// Set to double.MinValue in both coordinates by the constructor.
        /// </summary>
        private XYPoint lastPoint;
        private TestRunningState testRunningState = TestRunningState.NotRunning;
        private TestInformations testInformations;
        private bool isSelecting;
        private Curve primaryCurve;
        private Curve secondaryCurve;
        private int pointIndex;
        private bool isMouseDown;
        private CurveInfomationDialog curveInfoDialog;
        private bool isEnabled;
        private bool alternateCurve;
        /// <summary>
        /// The four managers are emptied together at the end of ClearTests.
        /// </summary>
        private readonly FilledCurveExtendedManager curveManagerOne = new FilledCurveExtendedManager();
        private readonly FilledCurveExtendedManager curveManagerTwo = new FilledCurveExtendedManager();
        private readonly FilledCurveExtendedManager curveManagerThree = new FilledCurveExtendedManager();
        private readonly FilledCurveExtendedManager curveManagerFour = new FilledCurveExtendedManager();
        
        private ChartOverlay primaryOverlay;
        private ChartOverlay secondaryOverlay;

        /// <summary>
        /// When set, ear-side and test-logic changes turn the phonemes display off and then on
        /// again so it is redrawn for the new state. reapplyRightOnProtocol does the same for the
        /// examples display.
        /// </summary>
        private bool percentilesEnabled;

        private bool reapplyRightOnProtocol;

        private bool activatedState;

        private int displayOrder;

        private int chartIntensityMargin = 20;

        private UpdateCurveListDelegate curveListUpdated;

        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private REMChart rightChart;
        private CheckBox checkBoxCurveTwo;
        private CheckBox showExamplesCheckBox;
        private Panel chartPanel;
        private Panel controlPanel;
        private REMChart leftChart;
        private Panel bottomPanel;
        private VolumeIndicator volumeIndicator;
        private CheckBox showPhonemesCheckBox;
        private CheckBox checkBoxCurveFour;
        private RadioButton gainRadioButton;
        private RadioButton firstTypeRadioButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpeechMap()
        {
            mainLogic = MainLogic.MainLogic.Instance;
            InitializeComponent();
            ApplyLayoutStyles();

            // Both charts share the mouse down and up handlers. Only the left chart reports input
            // level changes, and each chart has its own axis range handler.
            leftChart.MouseLeave += OnPrimaryChartLeave;
            leftChart.MouseMove += OnPrimaryChartMouseMove;
            leftChart.MouseEnter += OnPrimaryChartEntered;
            leftChart.InputLevelChanged += OnTemporaryInputLevelChanged;
            leftChart.MouseDown += OnMouseButtonPressed;
            leftChart.MouseUp += OnMouseButtonReleased;
            leftChart.AxisRangeChanged += OnCurveRangeChanged;

            rightChart.MouseLeave += OnEarSideAreaLeave;
            rightChart.MouseMove += OnSecondaryChartMouseMove;
            rightChart.MouseEnter += OnSecondaryChartEntered;
            rightChart.AxisRangeChanged += OnLogScaleChanged;
            rightChart.MouseDown += OnMouseButtonPressed;
            rightChart.MouseUp += OnMouseButtonReleased;

            chartToolTip = new ToolTip();
            chartToolTip.BackColor = Color.Transparent;
            chartToolTip.OwnerDraw = true;

            lastPoint.X = double.MinValue;
            lastPoint.Y = double.MinValue;

            // Runs after InitializeComponent, because the axes belong to the charts that it
            // creates.
            ConfigureAxes();

            // The dialog is created once, hidden at (10, 410), and reused. Passing this gives it
            // the owning control.
            curveInfoDialog = new CurveInfomationDialog(this);
            curveInfoDialog.Hide();
            curveInfoDialog.Location = new Point(10, 410);

            SubscribeLogicEvents();
        }

        #region Private Methods

        #region Event Handlers

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFMMode(FMMode e)
        {
            // Only the left chart takes the FM mode. The input level display is refreshed right
            // after so it reflects the new mode.
            leftChart.FMMode = e;
            UpdateInputLevelDisplay();

        }
         
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteTargetClick(object sender, EventArgs e)
        {
            // The Tag holds the TargetData that ShowCurveContextMenu stored on the item. After
            // deletion, AddTargetCurves redraws the remaining targets.
            var mi = (MenuItem)sender;
            var td = (TargetData)mi.Tag;
            mainLogic.SessionLogic.DeleteTarget(td);
            AddTargetCurves();
        }

        /// <summary>
        /// Builds the right-click menu for a target label. It finds the target line whose
        /// CurveTextMarker is the clicked sender, then the shown TargetData whose TargetDataList
        /// matches that line's DataList. If none matches, it falls back to the test logic's
        /// temporary target when there is one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCurveContextMenu(object sender, MouseEventArgs e)
        {
            // if we're recording, don't allow delete of target
            if (testRunningState == TestRunningState.Running) return;

            var ctLabel = (CurveTextMarker)sender;
            LineCurve ttLine = null;
            foreach (var lc in targetLineCurves)
            {
                if (lc.CurveTextMarker == ctLabel)
                {
                    ttLine = lc;
                    break;
                }
            }

            TargetData sel = null;
            foreach (var tgD in mainLogic.SessionLogic.GetTargetDataToShow())
            {
                if (tgD.TargetDataList == ttLine.DataList)
                {
                    sel = tgD;
                    break;
                }
            }

            if (sel == null)
            {
                if (testLogic.TemporaryTarget != null)
                    sel = testLogic.TemporaryTarget;
            }

            // The delete item is always added. The reset item is added only when a target was
            // found and its type is not UserSelectedOrEdited.
            if (e.Button == MouseButtons.Right)
            {
                var mContextMenu = new ContextMenu();
                var mMenuItemDelete = new MenuItem(Resource.textDelete);
                mMenuItemDelete.Tag = sel;
                mMenuItemDelete.Click += OnDeleteTargetClick;

                mContextMenu.MenuItems.Add(mMenuItemDelete);

                // reset target
                if (sel != null)
                {
                    if (sel.TargetType != RecordedMethod.UserSelectedOrEdited)
                    {
                        var mMenuItemReset = new MenuItem(Resource.textResetTarget);
                        mMenuItemReset.Tag = sel;
                        mMenuItemReset.Click += OnResetTargetClick;
                        mContextMenu.MenuItems.Add(mMenuItemReset);
                    }
                }

                var chart = leftChart;
                if (earSide == EarSide.Right) chart = rightChart;

                mContextMenu.Show(chart, e.Location);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnResetTargetClick(object sender, EventArgs e)
        {
            // Same Tag scheme as the delete handler; the target is reset and the target curves are
            // redrawn.
            var mi = (MenuItem)sender;
            var td = (TargetData)mi.Tag;
            mainLogic.SessionLogic.ResetTarget(td);
            AddTargetCurves();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSessionChanged(SessionData e)
        {
            if (testLogic == null) return;
            AddTargetCurves();
            RebuildCurves();
            RefreshCharts();
            checkBoxCurveFour.Checked = showPhonemesCheckBox.Checked = showExamplesCheckBox.Checked = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProtocolSetupChanged(ProtocolSetup e)
        {
            if (testLogic == null) return;
            ClearTests();
            RebuildCurves();
            AddTargetCurves();
            RefreshCharts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTestLogicChanged(TestLogic e)
        {
            if (e == null) return;
            if (!isEnabled) return;
            if (testLogic != e && !SetTestLogic(e)) return;
            bool summed = (testLogic.TestType == REMTestType.SpeechUnaided);
            AddTargetCurves();
            ApplyChartIntensityRange(e.TestGroup());
            RefreshCharts();
            UpdateInputLevelDisplay();
            UpdateAxes();
            // Turning the display off and then on forces it to be rebuilt against the new test
            // logic.
            if (percentilesEnabled)
            {
                SetShowPhonemes(false);
                SetShowPhonemes(true);
            }
            if (reapplyRightOnProtocol)
            {
                SetShowExamples(false);
                SetShowExamples(true);
            }
            UpdateGainOptions(e);
            ApplyFMMode(testLogic.FMMode);
            UpdateViewControls();
            volumeIndicator.Visible = summed;
            layoutPanel.RowStyles[0].Height = summed ? 49 : 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGainOptions(TestLogic tlogic)
        {
            if (tlogic == null) return;

            gainRadioButton.Enabled = firstTypeRadioButton.Enabled = true;

            if (!tlogic.SupportsGain)
            {
                gainRadioButton.Enabled = firstTypeRadioButton.Enabled = false;
                firstTypeRadioButton.Checked = true;
            }

            if (tlogic.TestType == REMTestType.InsertionGain)
            {
                gainRadioButton.Enabled = firstTypeRadioButton.Enabled = false;
                gainRadioButton.Checked = true;
            }
            else if (tlogic.TestType == REMTestType.Occluded)
                gainRadioButton.Checked = firstTypeRadioButton.Checked = false;
            else if (tlogic.TestType == REMTestType.SpeechAided)
                gainRadioButton.Checked = firstTypeRadioButton.Checked = false;
            else
            {
                if (tlogic.TestSetup.ViewAsGain)
                    gainRadioButton.Checked = true;
                else
                    firstTypeRadioButton.Checked = true;
            }

        }


        #endregion

        #region Other methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTitles()
        {
            leftChart.TitleText = testLogic.TestSetup.TestName;
            leftChart.TitleTextColor = Color.Blue;

            rightChart.TitleText = testLogic.TestSetup.TestName;
            rightChart.TitleTextColor = Color.Red;
            if (testLogic.UsingCoupler)
            {
                rightChart.TitlePicture = Resources.coupler_red_24x24;
                leftChart.TitlePicture = Resources.coupler_blue_24x24;
            }
            else if (mainLogic.SwapReferenceMicrophone)
            {
                rightChart.TitlePicture = Resources.CROS_Right_24x24;
                leftChart.TitlePicture = Resources.CROS_Left_24x24;
            }
            else
            {
                rightChart.TitlePicture = Resources.Ear_red_24x24;
                leftChart.TitlePicture = Resources.Ear_blue_24x24;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateEarTitlesAndIcons()
        {
            if (mainLogic.CurrentEarSide == EarSide.Both && testLogic.TestType != REMTestType.SpeechUnaided)
            {
                UpdateTitles();
                return;
            }
            if (mainLogic.CurrentEarSide == EarSide.Both)
            {
                leftChart.TitleText = Resource.textAidedLeft;
                rightChart.TitleText = Resource.textAidedRight;
            }
            else if (mainLogic.CurrentEarSide == EarSide.Right)
            {
                leftChart.TitleText = Resource.textAidedRight;
                rightChart.TitleText = Resource.textUnAidedRight;
            }
            else
            {
                leftChart.TitleText = Resource.textAidedLeft;
                rightChart.TitleText = Resource.textUnAidedLeft;
            }
            if (mainLogic.CurrentEarSide == EarSide.Left)
            {
                if (testLogic != null && testLogic.UsingCoupler && testLogic.CouplerExist())
                {
                    leftChart.TitlePicture = Resources.coupler_blue_24x24;
                    rightChart.TitlePicture = Resources.coupler_blue_24x24;

                }
                else if (mainLogic.SwapReferenceMicrophone)
                {
                    rightChart.TitlePicture = Resources.CROS_Left_24x24;
                    leftChart.TitlePicture = Resources.CROS_Left_aid_24x24;
                }
                else
                {
                    rightChart.TitlePicture = Resources.Ear_blue_24x24;
                    leftChart.TitlePicture = Resources.Ear_blue_aid_24x24;
                }

            }
            else if (mainLogic.CurrentEarSide == EarSide.Right)
            {
                if (testLogic != null && testLogic.UsingCoupler && testLogic.CouplerExist())
                {
                    leftChart.TitlePicture = Resources.coupler_red_24x24;
                    rightChart.TitlePicture = Resources.coupler_red_24x24;
                }
                else if (mainLogic.SwapReferenceMicrophone)
                {
                    rightChart.TitlePicture = Resources.CROS_Right_24x24;
                    leftChart.TitlePicture = Resources.CROS_Right_aid_24x24;
                }
                else
                {
                    rightChart.TitlePicture = Resources.Ear_red_24x24;
                    leftChart.TitlePicture = Resources.Ear_red_aid_24x24;
                }
            }
            else
            {
                leftChart.TitlePicture = Resources.Ear_blue_aid_24x24;
                rightChart.TitlePicture = Resources.Ear_red_aid_24x24;
            }

            leftChart.UpdateUi();
            rightChart.UpdateUi();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshCharts()
        {
            layoutPanel.SuspendLayout();
            AddTestDataCurves();
            UpdateEarTitlesAndIcons();
            leftChart.UpdateUi();
            rightChart.UpdateUi();
            layoutPanel.ResumeLayout();
            if (!layoutPanel.Visible)
            {
                layoutPanel.Visible = true;
            }
            if (cursorShown)
            {
                SetupCurves(true);
            }
            if (activeTestUi != null && activeTestUi.TestData.TestGroup() == REMCommon.MeasurementGroup.SpeechLogic)
            {
                UpdateSiiDisplay((SpeechMapTest)activeTestUi.TestData);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearTests()
        {
            foreach (var tu in testUis)
            {
                if (tu.GetTestType() != REMTestType.SpeechUnaided)
                {
                    tu.DettachPercentiles();
                    var chart = tu.TestData.EarSide == EarSide.Right ? rightChart : leftChart;
                    for (var i = 0; i < tu.GetAdditionalCurves().Length; i++)
                    {
                        chart.RemoveCurve(tu.GetAdditionalCurves()[i]);
                    }
                    chart.RemoveCurve(tu.TestCurve);
                }
                tu.RemoveCurves();
            }
            testUis.Clear();
            curveManagerThree.ClearCurves();
            curveManagerFour.ClearCurves();
            curveManagerOne.ClearCurves();
            curveManagerTwo.ClearCurves();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEarSideChanged(EarSide e)
        {
            if (testLogic == null)
                return;

            if (mainLogic.SessionLogic.CurrentTestLogic.TestGroup() != REMCommon.MeasurementGroup.SpeechLogic)
                return;
            AddTargetCurves();
            RebuildCurves();
            UpdateEarTitlesAndIcons();
            RefreshCharts();
            UpdateInputLevelDisplay();
            // Left selects the left-ear test saved in binaural mode; Right the right-ear test.
            if (e == EarSide.Left)
            {
                SelectTestUi(leftEarTest);
            }
            if (e == EarSide.Right)
            {
                SelectTestUi(rightEarTestUi);
            }
            if (percentilesEnabled)
            {
                SetShowPhonemes(false);
                SetShowPhonemes(true);
            }

            if (reapplyRightOnProtocol)
            {
                SetShowExamples(false);
                SetShowExamples(true);
            }

            UpdateViewControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshEarTitles()
        {
            UpdateEarTitlesAndIcons();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTestCreated(REMTestType type, TestData.TestData data)
        {
            if (!isEnabled)
                return;
            if (InvokeRequired)
            {
                // We're not in the UI thread, so we need to call BeginInvoke
                BeginInvoke(new TestCreatedDelegate(OnTestCreated), new object[] { type, data });
                return;
            }
            if (type == REMTestType.SpeechUnaided)
            {
                data.Settings.ShowSpeechBanana = checkBoxCurveFour.Checked;
                ((TestSetupSpeechMap)data.Settings).ShowPhonemes = showPhonemesCheckBox.Checked;
                ((TestSetupSpeechMap)data.Settings).ShowExamples = showExamplesCheckBox.Checked;
            }
            testInformations.Text = "";

            // A curve is built on the combined screen, or when the data set holds the data and its
            // ear matches the current ear or the current ear is Both. For example, with current
            // ear Right, left-ear data and no combined screen, nothing is drawn.
            if (mainLogic.SessionLogic.CombinedScreen || (testLogic.TestDataSet.HasData(data) && (data.EarSide == mainLogic.CurrentEarSide || mainLogic.CurrentEarSide == EarSide.Both)))
            {
                Curve curve1;

                // Only both-ear mode splits curves by ear, with the right ear going to rightChart
                // and secondaryCoordinates. A single current ear always draws on leftChart.
                if (mainLogic.CurrentEarSide == EarSide.Both)
                {
                    
                    if(data.EarSide == EarSide.Left)
                    {
                    curve1 = leftChart.NewCurve<LineCurve>();
                    curve1.CoordinateSystem = primaryCoordinates;
                    }
                    else
                    {
                    curve1 = rightChart.NewCurve<LineCurve>();
                    curve1.CoordinateSystem = secondaryCoordinates;
                    }
                }
                else
                {
                    curve1 = leftChart.NewCurve<LineCurve>();
                    curve1.CoordinateSystem = primaryCoordinates;
                }
                var tu = CreateTestUi(data, curve1);
                // The curve is shown in HL using the left chart's reversed Y axis and the selected
                // session's SPL-to-HL conversion.
                tu.ShowAsHL(leftChart.GetReverseYAxis(), mainLogic.SessionManager.SelectedSession.ConversionSPLtoHL);
                if (mainLogic.CurrentEarSide == EarSide.Both)
                {
                    if (data.EarSide == EarSide.Left)
                    {
                        leftTest = tu;
                        leftEarTest = tu;
                    }
                    else
                    {
                        activeTestUi = tu;
                        rightEarTestUi = tu;
                    }
                }
                else { activeTestUi = tu; }
                testUis.Add(tu);

                AddTargetCurves();
                // In both-ear mode a left-ear test does not change activeTestUi, so the previously
                // active TestUI is selected again.
                SelectTestUi(activeTestUi);
                rightChart.UpdateUi();
                leftChart.UpdateUi();
                // The new curve is added to its chart only when the gain view is off or the test
                // is SpeechUnaided. Otherwise it is kept in its TestUI without an AddCurve call
                // here.
                if (!gainRadioButton.Checked || testLogic.TestType == REMTestType.SpeechUnaided)
                {
                    if (mainLogic.CurrentEarSide == EarSide.Both)
                    {
                        if (data.EarSide == EarSide.Left)
                        {
                            leftChart.AddCurve(curve1);
                        }
                        else
                        {
                            rightChart.AddCurve(curve1);
                        }
                    }
                    else
                    {
                        leftChart.AddCurve(curve1);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Shows a visible speech measurement on two charts, each with frequency on a logarithmic x axis
 * from 115 to 8000 Hz and level on a y axis from 0 to 130 dB. Behind the measured curves it draws
 * speech map backgrounds (UCL, HL and speech banana areas) taken from a VisibleSpeechLogic, and it
 * can add example image markers. Initialize subscribes to the MainLogic singleton's ear side,
 * current test logic and protocol events. reactOnCurrentTestLogicChange then keeps the logic,
 * rebuilds backgrounds and TestCurveBinding objects while the control is visible, and subscribes
 * to the logic's measurement events. Curve updates, measurement end and running state changes are
 * marshalled to the UI thread with BeginInvoke before they touch the charts. With CurrentEarSide
 * Both the charts show aided left and aided right; with a single ear the left chart shows aided
 * and the right chart shows unaided or normal hearing for that ear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.FittingPrescription;
using Colors = ZenveNo.UI.Colors;

namespace ZALNERO.REM.TestUI
{
    public partial class VisibleSpeech : UserControl, IContentClient
    {
        /// <summary>
        /// The application-wide MainLogic instance taken in the constructor. Its SessionLogic,
        /// CurrentEarSide and ProtocolManager are read throughout this control.
        /// </summary>
        private readonly MainLogic.MainLogic uiController;
        
        /// <summary>
        /// Translucent band from 0 to 130 dB between 100 and 8000 Hz behind the left chart, tinted
        /// by ear side. It is rebuilt by UpdateGraph_OLD and reset by
        /// updateScaleForCoordinateSystem.
        /// </summary>
        private FilledCurve inputLevelCurve;
        /// <summary>
        /// Same band as inputLevelCurve, drawn on the right chart.
        /// </summary>
        private FilledCurve inputLevelCurveR;
        /// <summary>
        /// UCL area curves last built by CreateSpeechBanana for each chart. They are kept so that
        /// UpdateGraph_OLD and cb_NormalHearing_CheckedChanged can remove them before new ones are
        /// built; otherwise old areas would stay drawn underneath the new ones.
        /// </summary>
        private FilledCurve uclLeftOLD;
        private FilledCurve uclRightOLD;
        /// <summary>
        /// HL area curves last built for each chart, removed under the same rule as the UCL fields.
        /// </summary>
        private FilledCurve hlLeftOLD;
        private FilledCurve hlRightOLD;
        /// <summary>
        /// Speech banana area curves last built for each chart, removed under the same rule as the
        /// UCL fields.
        /// </summary>
        private FilledCurve speechBananaLeftOLD;
        private FilledCurve speechBananaRightOLD;

        /// <summary>
        /// Set from the test logic event only when its group is VisibleSpeech, and null before
        /// that. Several handlers use it without a null check, so they depend on it having been set
        /// first.
        /// </summary>
        private VisibleSpeechLogic visibleSpeechLogic;
        /// <summary>
        /// Pairs a test's data with the curve drawn for it on the left chart. It is replaced each
        /// time curves are created or loaded, and null until the first time.
        /// </summary>
        private TestCurveBinding leftCurveMethods;
        /// <summary>
        /// Pairs a test's data with the curve drawn for it on the right chart. In single-ear mode
        /// it shares its TestData with leftCurveMethods.
        /// </summary>
        private TestCurveBinding rightCurveMethods;

        /// <summary>
        /// Created once in InitializeChart. Every curve and marker on the left chart is attached to
        /// it.
        /// </summary>
        private CoordinateSystem leftCoordinateSystem;
        /// <summary>
        /// Right chart counterpart of leftCoordinateSystem.
        /// </summary>
        private CoordinateSystem rightCoordinateSystem;

        /// <summary>
        /// Example image markers, one per entry of bitmapList at the same index, placed by
        /// frequency and dB. ShowExsampleImages adds and removes each list as a whole.
        /// </summary>
        protected List<BitmapMarker> sampleImagesLeft;
        /// <summary>
        /// Right chart copies of the example markers. They use the same Bitmap instances as the
        /// left list.
        /// </summary>
        protected List<BitmapMarker> sampleImagesRight;
        /// <summary>
        /// The eight example bitmaps loaded by InitializecoordinateSystem_OLD, shared by both
        /// marker lists.
        /// </summary>
        private List<Bitmap> bitmapList;


        /// <summary>
        /// When true the level axis is laid out with Min holding the larger value. Set only through
        /// ReversedCoordinateSystem.
        /// </summary>
        private bool reverse = false;
        
        #region Constructors and initialization

        /// <summary>
        /// Does not subscribe to any events; Initialize has to run for the control to react to the
        /// session.
        /// </summary>
        public VisibleSpeech()
        {
            this.uiController = MainLogic.MainLogic.Instance;

            sampleImagesLeft = new List<BitmapMarker>();
            sampleImagesRight = new List<BitmapMarker>();
            bitmapList = new List<Bitmap>();

            // Must run before InitializeChart and the marker setup, because both use Chart_Left
            // and Chart_Right, which it creates.
            this.InitializeComponent();

            this.InitializeChart();
            // Runs after InitializeChart because the markers are attached to the coordinate
            // systems that InitializeChart creates.
            this.InitializecoordinateSystem_OLD();

            // If the slider raises ValueChanged here, RMS_Bar_ValueChange maps 0 to 40. It skips
            // the logic because visibleSpeechLogic is still null and writes "0" with the dB unit
            // into the label, which the next line overwrites.
            this.RMS_Bar.Value = 0;

            this.label_dBValue.Text = REMCommon.Properties.Resource.soundPressureLevel;

            // The slider stays disabled until testRunningStateEvent reports Prepared for a
            // stimulus type other than Monitored.
            this.RMS_Bar.Enabled = false;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Any protocol change removes the test curves from both charts. Backgrounds and example
        /// markers stay.
        /// </summary>
        private void reactOnCurrentProtocolChange(ProtocolSetup psetup)
        {
            this.ClearCurves(EarSide.Both);
        }

        /// <summary>
        /// Eventhandler for when the logic has changed the current visible speech setup
        /// </summary>
        private void reactOnCurrentTestLogicChange(TestLogic testLogic_IN)
        {
            // OnVisibleChanged and ProtocolChanged pass the stored visibleSpeechLogic, which is
            // null before the first VisibleSpeech logic arrives, so null ends the call here.
            if (testLogic_IN == null)
            {
                return;
            }
            
            // Detaches the handlers from the previous logic so the subscriptions at the end of
            // this method do not pile up. Those are added again only when the control is visible.
            if (this.visibleSpeechLogic != null)
            {
                this.uiController.SessionLogic.TestRunningStateEvent -= new TestRunningStateChangedDelagate(testRunningStateEvent);
                this.visibleSpeechLogic.TestCreatedEvent -= new TestCreatedDelegate(testCreatedEvent);
                this.visibleSpeechLogic.UpdateTestCurveEvent -= new UpdateTestCurveDelegate(updateTestCurveEvent);
                this.visibleSpeechLogic.MesurementEndedEvent -= new MeasurementEndedDelagate(measurementEndedEvent);
                this.uiController.SessionLogic.CouplerChangedEvent += new CouplerChangedDelegate(this.CouplerChangeEvent);
            }


            // A logic from another measurement group returns here after the detach above, so the
            // control stops reacting to measurements. visibleSpeechLogic keeps its previous value.
            if (testLogic_IN.TestGroup() != REMCommon.MeasurementGroup.VisibleSpeech)
                return;
            
            // Stored even while hidden so that OnVisibleChanged can rebuild with it once the
            // control is shown.
            this.visibleSpeechLogic = (VisibleSpeechLogic)testLogic_IN;

            // A hidden control neither rebuilds nor subscribes. Showing it later runs this method
            // again through OnVisibleChanged.
            if (!this.Visible)
                return;

            // Layout stays suspended while curves, titles and markers are rebuilt, and resumes
            // once the charts have been refreshed.
            tableLayoutPanel.SuspendLayout();

            this.visibleSpeechLogic = (VisibleSpeechLogic)testLogic_IN;
            
            // Sets the chart title icons for the coupler state before the curves are rebuilt.
            this.CouplerChangeEvent(this.visibleSpeechLogic.UsingCoupler);
            // Replaces all test curves and bindings with ones built from the session's test data,
            // so measurement events have bindings to update.
            this.LoadCurvesFromTestData();

            // Subscribes only after the bindings exist, because updateTestCurveEvent and
            // measurementEndedEvent use both bindings without null checks.
            this.uiController.SessionLogic.TestRunningStateEvent += new TestRunningStateChangedDelagate(this.testRunningStateEvent);
            this.visibleSpeechLogic.TestCreatedEvent += new TestCreatedDelegate(this.testCreatedEvent);
            this.visibleSpeechLogic.UpdateTestCurveEvent += new UpdateTestCurveDelegate(this.updateTestCurveEvent);
            this.visibleSpeechLogic.MesurementEndedEvent += new MeasurementEndedDelagate(this.measurementEndedEvent);

            // Rebuilds the input level bands and speech map backgrounds. It calls
            // CalculateSpeechMap on the logic stored above.
            this.UpdateGraph_OLD();


            // With both ears the charts are titled aided left and aided right, and the normal
            // hearing option is disabled. cb_RightEar's handler is attached to Click, so setting
            // Checked here mirrors the ear side in the checkbox.
            if (this.uiController.CurrentEarSide == EarSide.Both)
            {
                Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedLeft;
                Chart_Right.TitleText = REMCommon.Properties.Resource.textAidedRight;
                cb_RightEar.Checked = true;
                this.cb_normalHearing.Enabled = false;

            }
            else if (this.uiController.CurrentEarSide == EarSide.Right)
            {
                // Right ear alone: the left chart gets the aided right title and the right chart
                // the unaided right title.
                Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedRight;
                Chart_Right.TitleText = REMCommon.Properties.Resource.textUnAidedRight;
                cb_RightEar.Checked = false;
                this.cb_normalHearing.Enabled = true;
            }
            else
            {
                // Any side other than Both or Right, Unknown included, gets the left ear titles.
                Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedLeft;
                Chart_Right.TitleText = REMCommon.Properties.Resource.textUnAidedLeft;
                cb_RightEar.Checked = false;
                this.cb_normalHearing.Enabled = true;

            }
              

            // Applies the setup's ShowExsamples flag with showAudiatedOnly true. See
            // ShowExsampleImages for which chart receives the markers.
            ShowExsampleImages(((TestSetupVisibleSpeech)this.visibleSpeechLogic.TestSetup).ShowExsamples, true);

            this.Chart_Left.UpdateUi();
            this.Chart_Right.UpdateUi();

            this.tableLayoutPanel.ResumeLayout();

            // Makes sure the layout panel is shown once the first rebuild has finished.
            if (!this.tableLayoutPanel.Visible)
                this.tableLayoutPanel.Visible = true;

        }

        /// <summary>
        /// Empties each binding's curve and then removes that binding's curves from its chart. The
        /// binding objects stay assigned, so later updates still have something to call. A side
        /// whose binding is null is skipped.
        /// </summary>
        private void ClearCurves(ZenveNo.GeneralSuiteAndModuleInterface.EarSide side)
        {
            if (side == EarSide.Left || side == EarSide.Both)
            {
                if (this.leftCurveMethods != null)
                {
                    this.leftCurveMethods.ClearCurve();
                    foreach (Curve curve in leftCurveMethods.AllCurves())
                    {
                        this.Chart_Left.RemoveCurve(curve);
                    }
                }
            }
            if (side == EarSide.Right || side == EarSide.Both)
            {
                if (this.rightCurveMethods != null)
                {
                    this.rightCurveMethods.ClearCurve();
                    foreach (Curve curve in rightCurveMethods.AllCurves())
                    {
                        this.Chart_Right.RemoveCurve(curve);
                    }
                }
            }
        }
        /// <summary>
        /// Ignored until a VisibleSpeech logic has been seen and while the session's current logic
        /// belongs to another group. Otherwise the whole view is rebuilt, so titles, colours,
        /// curves and markers follow the new ear side.
        /// </summary>
        private void EarSideChanged(EarSide side)
        {
            if (this.visibleSpeechLogic == null)
                return;

            if (this.uiController.SessionLogic.CurrentTestLogic.TestGroup() != REMCommon.MeasurementGroup.VisibleSpeech)
                return;

            this.reactOnCurrentTestLogicChange(this.uiController.SessionLogic.CurrentTestLogic);
        }

        /// <summary>
        /// Create and add a new curve to display
        /// </summary>
        private void testCreatedEvent(REMCommon.REMTestType type, TestData.TestData testData)
        {
            // The settings of test data raised here are expected to be TestSetupVisibleSpeech; any
            // other type makes the cast throw.
            TestSetupVisibleSpeech testSetup = (TestSetupVisibleSpeech)testData.Settings;

            Curve rCurve = null;
            Curve lCurve = null;

            // A Graph or Line style with no display range gets line curves. For example,
            // DisplayRange NotSet with DisplayStyle Line gives a LineCurve on each chart.
            if (testSetup.DisplayRange == REMCommon.DisplayRange.NotSet)
            {
                if (testSetup.DisplayStyle == REMCommon.DisplayStyle.Graph || testSetup.DisplayStyle == REMCommon.DisplayStyle.Line)
                {
                    //LineCurve
                    rCurve = this.Chart_Right.NewCurve<LineCurve>();
                    lCurve = this.Chart_Left.NewCurve<LineCurve>();
                }
            }


            // FillStyle gets filled curves whatever the display range is, replacing any line
            // curves chosen above. Graph or Line with a display range set also gets filled curves.
            if (testSetup.DisplayStyle == REMCommon.DisplayStyle.FillStyle)
            {
                rCurve = this.Chart_Right.NewCurve<FilledCurve>();
                lCurve = this.Chart_Left.NewCurve<FilledCurve>();
            }
            else if (testSetup.DisplayRange != REMCommon.DisplayRange.NotSet)
            {
                if (testSetup.DisplayStyle == REMCommon.DisplayStyle.Graph || testSetup.DisplayStyle == REMCommon.DisplayStyle.Line)
                {
                    rCurve = this.Chart_Right.NewCurve<FilledCurve>();
                    lCurve = this.Chart_Left.NewCurve<FilledCurve>();
                }
            }

            // Curves are attached to their chart's coordinate system before they are added, so
            // they share its axes.
            rCurve.CoordinateSystem = this.getCoordinateSystem(EarSide.Right);
            lCurve.CoordinateSystem = this.getCoordinateSystem(EarSide.Left);

            // Single-ear mode binds both curves to the same test data; the right binding is built
            // with true as its third argument. Old curves are cleared first, so each chart keeps
            // only the newest test curve.
            if (this.uiController.CurrentEarSide != EarSide.Both)
            {
                this.ClearCurves(EarSide.Both);

                this.leftCurveMethods = new TestCurveBinding(testData, lCurve, false);
                this.rightCurveMethods = new TestCurveBinding(testData, rCurve, true);
                this.Chart_Left.AddCurve(lCurve);
                this.Chart_Right.AddCurve(rCurve);
            }
            else
            {
                this.ClearCurves(EarSide.Both);

                // With both ears each chart is bound to that side's test data from the logic, not
                // to the data passed in, and both bindings are built with false.
                VisibleSpeechTest left = (VisibleSpeechTest)this.visibleSpeechLogic.GetTestData(EarSide.Left);
                VisibleSpeechTest right = (VisibleSpeechTest)this.visibleSpeechLogic.GetTestData(EarSide.Right);

                this.leftCurveMethods = new TestCurveBinding(left, lCurve, false);
                this.Chart_Left.AddCurve(lCurve);

                this.rightCurveMethods = new TestCurveBinding(right, rCurve, false);
                this.Chart_Right.AddCurve(rCurve);

            }

            // Applies the active-side checkbox to the new bindings before the charts redraw.
            this.update_CurveShowStyle();


            this.Chart_Left.UpdateUi();
            this.Chart_Right.UpdateUi();
        }

        /// <summary>
        /// Eventhandler for when the logic has changed the curve data
        /// </summary>
        private void updateTestCurveEvent(TestData.TestData data)
        {
            // Calls from another thread are queued to the UI thread and this call returns at once.
            // The queued call then takes the else branch.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateTestCurveDelegate(this.updateTestCurveEvent), new object[] { data });
            }
            else
            {
                // While hidden, updates are dropped. Showing the control reloads curves from the
                // session's test data.
                if (!this.Visible)
                    return;

                // With both ears the right binding updates on every event. Otherwise it updates
                // only when its TestData is the same object as data; in single-ear mode that holds
                // for both bindings at once.
                bool forceRightCurveUpdate = this.uiController.CurrentEarSide == EarSide.Both;
                if (this.rightCurveMethods.TestData == data || forceRightCurveUpdate)
                {
                    this.rightCurveMethods.UpdateCurve();
                    // The right binding's aided VU value drives the indicator's ValueLeft channel.
                    this.VU_indicator.ValueLeft = (float)((VisibleSpeechTest)this.rightCurveMethods.TestData).VUValueAided;
                    // Titles carry audibility only in single-ear mode, and only while
                    // AudibilityAided is not equal to int.MaxValue.
                    if(this.uiController.CurrentEarSide != EarSide.Both && ((VisibleSpeechTest)this.rightCurveMethods.TestData).AudibilityAided != int.MaxValue)
                    {
                        // Audibility is scaled to a percentage and truncated by the int cast. For
                        // example, 0.734 becomes 73.4 and is shown as "73%".
                        int value = (int) (((VisibleSpeechTest)data).AudibilityAided * 100);
                        Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedRight + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value.ToString() + "%";

                        // The logic's NormalHearing flag decides whether the right chart title
                        // shows normal hearing or unaided audibility.
                        if (this.visibleSpeechLogic.NormalHearing)
                        {
                            value = (int)(((VisibleSpeechTest)data).AudibilityNormal * 100);
                            Chart_Right.TitleText = REMCommon.Properties.Resource.textNormaRight + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value.ToString() + "%";
                        }
                        else
                        {
                            value = (int)(((VisibleSpeechTest)data).AudibilityUnAided * 100);
                            Chart_Right.TitleText = REMCommon.Properties.Resource.textUnAidedRight + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value.ToString() + "%";

                        }
                        
                        
                    }
                    else if(this.uiController.CurrentEarSide == EarSide.Both)
                    {
                        // With both ears the titles go back to plain aided texts without
                        // audibility.
                        Chart_Right.TitleText = REMCommon.Properties.Resource.textAidedRight;
                        Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedLeft;
                    }
                }

                // The left binding follows the same rule as the right one above.
                bool forceLeftCurveUpdate = this.uiController.CurrentEarSide == EarSide.Both;
                if (this.leftCurveMethods.TestData == data || forceLeftCurveUpdate)
                {
                    this.leftCurveMethods.UpdateCurve();
                    // The left binding's aided VU value drives the indicator's ValueRight channel.
                    this.VU_indicator.ValueRight = (float)((VisibleSpeechTest)this.leftCurveMethods.TestData).VUValueAided;
                    // Same int.MaxValue check as the right block, here on the left binding's data.
                    if (this.uiController.CurrentEarSide != EarSide.Both && ((VisibleSpeechTest)this.leftCurveMethods.TestData).AudibilityAided != int.MaxValue)
                    {
                        int value;

                        // In single-ear mode both bindings share the same data, so both blocks
                        // run. With Left the titles name the left ear.
                        if (this.uiController.CurrentEarSide == EarSide.Left)
                        {
                            value = (int) (((VisibleSpeechTest)data).AudibilityAided * 100);
                            Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedLeft + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value.ToString() + "%";

                            if (this.visibleSpeechLogic.NormalHearing)
                            {
                                value = (int) (((VisibleSpeechTest)data).AudibilityNormal * 100);
                                Chart_Right.TitleText = REMCommon.Properties.Resource.textNormalLeft + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value.ToString() + "%";
                            }
                            else
                            {
                                value = (int)(((VisibleSpeechTest)data).AudibilityUnAided * 100);
                                Chart_Right.TitleText = REMCommon.Properties.Resource.textUnAidedLeft + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value.ToString() + "%";
                            }
                        }
                        else
                        {
                            // Any side other than Left reaches this branch, Unknown included, and
                            // writes the same right-ear titles as the right block.
                            int value2 = (int) (((VisibleSpeechTest)data).AudibilityAided * 100);
                            Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedRight + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value2.ToString() + "%";

                            if (this.visibleSpeechLogic.NormalHearing)
                            {
                                value2 = (int)(((VisibleSpeechTest)data).AudibilityNormal * 100);
                                Chart_Right.TitleText = REMCommon.Properties.Resource.textNormaRight + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value2.ToString() + "%";
                            }
                            else
                            {
                                value2 = (int) (((VisibleSpeechTest)data).AudibilityUnAided * 100);
                                Chart_Right.TitleText = REMCommon.Properties.Resource.textUnAidedRight + " - " + REMCommon.Properties.Resource.textAudibility + ": " + value2.ToString() + "%";
                            }
                        }
                    }
                    else if (this.uiController.CurrentEarSide == EarSide.Both)
                    {
                        // Both ears: plain aided titles, as in the right block.
                        Chart_Right.TitleText = REMCommon.Properties.Resource.textAidedRight;
                        Chart_Left.TitleText = REMCommon.Properties.Resource.textAidedLeft;
                    }
                }
            }
        }

        private void measurementEndedEvent()
        {
            if (this.InvokeRequired)
            {
                // Queued to the UI thread like the other measurement handlers.
                this.BeginInvoke(new MeasurementEndedDelagate(this.measurementEndedEvent));
            }
            else
            {
                // Both bindings must exist here. They are created when curves are loaded, before
                // this handler is subscribed.
                this.leftCurveMethods.KillIsPlayingFlag();
                this.rightCurveMethods.KillIsPlayingFlag();

                // Both VU channels are set back to 0 when a measurement ends.
                this.VU_indicator.ValueRight = 0;
                this.VU_indicator.ValueLeft = 0;
            }
        }

        private void testRunningStateEvent(REMCommon.TestRunningState eTestRunningStateId_IN)
        {
            if (this.InvokeRequired)
            {
                // Queued to the UI thread with the state passed along.
                this.BeginInvoke(new TestRunningStateChangedDelagate(this.testRunningStateEvent), new object[] { eTestRunningStateId_IN });
            }
            else
            {
                // Prepared enables the level slider unless the stimulus is Monitored, locks the
                // ear side checkbox and presets the slider.
                if (eTestRunningStateId_IN == REMCommon.TestRunningState.Prepared)
                {
                    if (this.visibleSpeechLogic.TestSetup.StimulusType == REMCommon.StimulusType.Monitored)
                    {
                        this.RMS_Bar.Enabled = false;
                    }
                    else
                    {
                        this.RMS_Bar.Enabled = true;
                    }

                    this.cb_RightEar.Enabled = false;

                    // The preset goes through RMS_Bar_ValueChange if the slider raises
                    // ValueChanged. For example, 60 maps to 60 / 2 + 40 = 70 as the temporary
                    // input level, and the label shows (70 - 40) * 2 = 60 dB. A coupler preset of
                    // 20 maps to 50 and shows 20 dB.
                    if (this.visibleSpeechLogic.UsingCoupler == true)
                    {
                        this.RMS_Bar.Value = 20;
                    }
                    else
                    {
                        this.RMS_Bar.Value = 60;
                    }
                }
                else
                    this.cb_RightEar.Enabled = true;
            }
        }

        private void CouplerChangeEvent(bool isUsingCoupler)
        {
            // Hidden controls skip this; reactOnCurrentTestLogicChange calls it again when the
            // control is shown.
            if (!this.Visible)
                return;

            // The icon is chosen from the logic's UsingCoupler and the ear side: blue for Left,
            // red for Right.
            if (this.uiController.CurrentEarSide == EarSide.Left)
            {
                if (visibleSpeechLogic.UsingCoupler)
                {
                    this.Chart_Left.TitlePicture = Properties.Resources.coupler_blue_24x24;
                    this.Chart_Right.TitlePicture = Properties.Resources.coupler_blue_24x24;
                }
                else
                {
                    // Without a coupler on a single ear, the right chart shows the plain ear icon
                    // and the left chart the aided ear icon.
                    this.Chart_Right.TitlePicture = Properties.Resources.Ear_blue_24x24;
                    this.Chart_Left.TitlePicture = Properties.Resources.Ear_blue_aid_24x24;
                }
            }
            else if (this.uiController.CurrentEarSide == EarSide.Right)
            {
                if (visibleSpeechLogic.UsingCoupler)
                {
                    this.Chart_Left.TitlePicture = Properties.Resources.coupler_red_24x24;
                    this.Chart_Right.TitlePicture = Properties.Resources.coupler_red_24x24;
                }
                else
                {
                    this.Chart_Right.TitlePicture = Properties.Resources.Ear_red_24x24;
                    this.Chart_Left.TitlePicture = Properties.Resources.Ear_red_aid_24x24;
                }

            }
            else
            {
                // Both ears, or Unknown, always get the blue aided icon on the left chart and the
                // red aided icon on the right chart, whatever the coupler state.
                this.Chart_Left.TitlePicture = Properties.Resources.Ear_blue_aid_24x24;
                this.Chart_Right.TitlePicture = Properties.Resources.Ear_red_aid_24x24;
            }
        }

        /// <summary>
        /// Show Example button clicked
        /// </summary>
        private void cb_ShowExsamples_CheckedChanged(object sender, EventArgs e)
        {
            // Checked removes all markers and adds them to both charts. Unchecked goes back to the
            // setup's ShowExsamples through the audiated-only path, which shows the images only
            // where that path allows.
            if (((CheckBox)sender).Checked)
                this.ShowExsampleImages(true, false);
            else
                this.ShowExsampleImages(((TestSetupVisibleSpeech)this.visibleSpeechLogic.TestSetup).ShowExsamples, true); 

        }

        /// <summary>
        /// Show audiated side only button clicked
        /// </summary>
        private void cb_ShowShowActiveSide_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies hiding to both bindings according to the new checkbox state.
            this.update_CurveShowStyle();
        }

        /// <summary>
        /// CheckBox for noral hearing clicked
        /// </summary>
        private void cb_NormalHearing_CheckedChanged(object sender, EventArgs e)
        {
            //Clear speech map curves
            if (this.uclLeftOLD != null)
                this.Chart_Left.RemoveCurve(this.uclLeftOLD);
            // Only the speech map areas are removed. The input level bands and test curves stay.
            if (this.uclRightOLD != null)
                this.Chart_Right.RemoveCurve(this.uclRightOLD);
            if (this.hlLeftOLD != null)
                this.Chart_Left.RemoveCurve(this.hlLeftOLD);
            if (this.hlRightOLD != null)
                this.Chart_Right.RemoveCurve(this.hlRightOLD);
            if (this.speechBananaLeftOLD != null)
                this.Chart_Left.RemoveCurve(this.speechBananaLeftOLD);
            if (this.speechBananaRightOLD != null)
                this.Chart_Right.RemoveCurve(this.speechBananaRightOLD);


            // The flag has to be set before CalculateSpeechMap so the recalculated lists reflect
            // it.
            this.visibleSpeechLogic.NormalHearing = ((CheckBox)sender).Checked;
            this.visibleSpeechLogic.CalculateSpeechMap();

            //Update normalhearing
            this.CreateSpeechBanana(EarSide.Left);
            // Each side is rebuilt only where the logic's lists are non-empty. A side with empty
            // lists keeps its field pointing at the curve just removed.
            this.CreateSpeechBanana(EarSide.Right);


            this.Chart_Left.UpdateUi();
            this.Chart_Right.UpdateUi();
        }

        /// <summary>
        /// RMS level changed by user
        /// </summary>
        private void RMS_Bar_ValueChange(object sender, EventArgs e)
        {
            // Slider positions map to input levels by integer division plus 40. For example, 0
            // gives 40, 60 gives 70, and 61 also gives 70 because 61 / 2 is 30.
            int value = (this.RMS_Bar.Value / 2) + 40;

            // Before any VisibleSpeech logic exists, only the label changes.
            if (visibleSpeechLogic != null)
                this.visibleSpeechLogic.SetTemporaryInputLevel(value);

            // The label reverses the mapping: (70 - 40) * 2 = 60. An odd slider value therefore
            // shows one less than the slider, as 61 shows 60.
            this.Update_RMS_dB_label(value);
        }

        private void cb_RightEar_CheckedChanged(object sender, EventArgs e)
        {
            // Checked selects both ears; unchecked sets Unknown, not a specific ear. Every method
            // here treats Unknown like a single ear, and the title, icon and colour choices fall
            // through to whichever branch handles sides other than Both.
            if (((CheckBox)sender).Checked)
            {
                this.uiController.CurrentEarSide = EarSide.Both;
            }
            else
            {
                this.uiController.CurrentEarSide = EarSide.Unknown;
            }
        }

        #endregion

        #region private methods
        #region init & clear methods

        /// <summary>
        /// Lays the level axes out reversed or not, as reverse says, and resets the background curves
        /// </summary>
        private void updateScaleForCoordinateSystem()
        {
            foreach (CoordinateSystem system in new CoordinateSystem[] { this.leftCoordinateSystem, this.rightCoordinateSystem })
            {
                // Min and max are read before being reassigned, so the same pair is only swapped
                // around and never changed in value.
                Axis yAxis = system.YAxis;
                double max = yAxis.Max;
                double min = yAxis.Min;

                if (this.reverse)
                {
                    // Reversed puts the smaller value in Max and the larger in Min. For example, 0
                    // to 130 becomes Min 130 and Max 0.
                    yAxis.Max = Math.Min(min, max);
                    yAxis.Min = Math.Max(min, max);
                    yAxis.AddMultipleLabels(1, new double[] { 130, 120, 110, 100, 90, 80, 70, 60, 50, 40, 30, 20, 0 });
                }
                else
                {
                    yAxis.Min = Math.Min(min, max);
                    yAxis.Max = Math.Max(min, max);
                    yAxis.AddMultipleLabels(1, new double[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130 });
                }
            }

            // The bands are null before the first UpdateGraph_OLD. Each existing band is reset to
            // the 0 to 130 dB area between 100 and 8000 Hz, and DataChanged tells the chart its
            // points changed.
            foreach (FilledCurve background in new FilledCurve[] { this.inputLevelCurve, this.inputLevelCurveR })
            {
                if (background == null)
                    continue;

                background.DataList.Clear();
                background.DataList2.Clear();
                background.DataList.Add(new XYPoint(100, 0));
                background.DataList.Add(new XYPoint(8000, 0));
                background.DataList2.Add(new XYPoint(100, 130));
                background.DataList2.Add(new XYPoint(8000, 130));
                background.DataChanged();
            }
        }

        /// <summary>
        /// Initializes the Speech curves
        /// </summary>
        private void InitializeChart()
        {
            // Coordinate systems are created only once, so calling this again reuses them.
            if (this.leftCoordinateSystem == null)
            {
                this.leftCoordinateSystem = this.Chart_Left.NewCoordinateSystem();
            }
            // Both charts get the same aspect ratio lock.
            this.leftCoordinateSystem.LockAxesAspectRatio(1, 50);

            if (this.rightCoordinateSystem == null)
            {
                this.rightCoordinateSystem = this.Chart_Right.NewCoordinateSystem();
            }
            this.rightCoordinateSystem.LockAxesAspectRatio(1, 50);

            #region Horisontal Axis
            // Log frequency axis from 115 to 8000 Hz with labels from 125 to 8000. Octave points
            // get Auto grid lines and the in-between points 750, 1500, 3000 and 6000 get thin
            // ones.
            Axis xAxisLeft = this.leftCoordinateSystem.XAxis;
            xAxisLeft.Min = 115;
            xAxisLeft.Max = 8000;
            xAxisLeft.SetUnits(REMCommon.Properties.Resource.textkHz, 1);
            xAxisLeft.Logarithmic = true;
            xAxisLeft.LabelFormat = "#####";
            xAxisLeft.OrderIndex = -1;
            xAxisLeft.UnitTextPosition = UnitTextPlacement.AtMin;
            xAxisLeft.AddCustomLabel(125, "125", 1);
            xAxisLeft.AddCustomLabel(250, "250", 1);
            xAxisLeft.AddCustomLabel(500, "500", 1);
            xAxisLeft.AddCustomLabel(750, "750", 1);
            xAxisLeft.AddCustomLabel(1000, "1000", 1);
            xAxisLeft.AddCustomLabel(1500, "1500", 1);
            xAxisLeft.AddCustomLabel(2000, "2000", 1);
            xAxisLeft.AddCustomLabel(3000, "3000", 1);
            xAxisLeft.AddCustomLabel(4000, "4000", 1);
            xAxisLeft.AddCustomLabel(6000, "6000", 1);
            xAxisLeft.AddCustomLabel(8000, "8000", 1);
            xAxisLeft.AddGridLines(LineStyle.Auto, new double[] { 125, 250, 500, 1000, 2000, 4000, 8000 });
            xAxisLeft.AddGridLines(LineStyle.Thin, new double[] { 750, 1500, 3000, 6000 });


            // Linear dB axis from 0 to 130 with a label every 10 dB.
            // updateScaleForCoordinateSystem later swaps Min and Max when reversed.
            Axis yAxisLeft = this.leftCoordinateSystem.YAxis;
            yAxisLeft.LabelFormat = "###";
            yAxisLeft.SetUnits(REMCommon.Properties.Resource.textDB, 1);
            yAxisLeft.UnitTextPosition = UnitTextPlacement.AtMin;
            yAxisLeft.Min = 0;
            yAxisLeft.Max = 130;
            yAxisLeft.Logarithmic = false;
            yAxisLeft.SetAutoGrid(13, LineStyle.Auto);
            yAxisLeft.AddMultipleLabels(1, new double[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130 });

            // The right x axis repeats the left one point for point, so both charts line up.
            Axis xAxisRight = this.rightCoordinateSystem.XAxis;
            xAxisRight.Min = 115;
            xAxisRight.Max = 8000;
            xAxisRight.SetUnits(REMCommon.Properties.Resource.textkHz, 1);
            xAxisRight.UnitTextPosition = UnitTextPlacement.AtMin;
            xAxisRight.Logarithmic = true;
            xAxisRight.LabelFormat = "#####";
            xAxisRight.OrderIndex = -1;
            xAxisRight.AddCustomLabel(125, "125", 1);
            xAxisRight.AddCustomLabel(250, "250", 1);
            xAxisRight.AddCustomLabel(500, "500", 1);
            xAxisRight.AddCustomLabel(750, "750", 1);
            xAxisRight.AddCustomLabel(1000, "1000", 1);
            xAxisRight.AddCustomLabel(1500, "1500", 1);
            xAxisRight.AddCustomLabel(2000, "2000", 1);
            xAxisRight.AddCustomLabel(3000, "3000", 1);
            xAxisRight.AddCustomLabel(4000, "4000", 1);
            xAxisRight.AddCustomLabel(6000, "6000", 1);
            xAxisRight.AddCustomLabel(8000, "8000", 1);
            xAxisRight.AddGridLines(LineStyle.Auto, new double[] { 125, 250, 500, 1000, 2000, 4000, 8000 });
            xAxisRight.AddGridLines(LineStyle.Thin, new double[] { 750, 1500, 3000, 6000 });

            // The right level axis repeats the left one.
            Axis yAxisRight = this.rightCoordinateSystem.YAxis;
            yAxisRight.LabelFormat = "###";
            yAxisRight.SetUnits(REMCommon.Properties.Resource.textDB, 1);
            yAxisRight.UnitTextPosition = UnitTextPlacement.AtMin;
            yAxisRight.Min = 0;
            yAxisRight.Max = 130;
            yAxisRight.Logarithmic = false;
            yAxisRight.SetAutoGrid(13, LineStyle.Auto);
            yAxisRight.AddMultipleLabels(1, new double[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130 });
            #endregion
        }

        /// <summary>
        /// Returns the coordinate system of the given side
        /// </summary>
        private CoordinateSystem getCoordinateSystem(EarSide side)
        {
            // Every side except Left, including Both and Unknown, gets the right coordinate
            // system.
            if (side == EarSide.Left)
                return this.leftCoordinateSystem;

            return this.rightCoordinateSystem;
        }

        private void UpdateGraph_OLD()
        {
            // Every remembered background is removed before new ones are built, so repeated
            // rebuilds do not stack areas on the charts.
            if (this.inputLevelCurve != null)
                this.Chart_Left.RemoveCurve(this.inputLevelCurve);
            if (this.inputLevelCurveR != null)
                this.Chart_Right.RemoveCurve(this.inputLevelCurveR);

            if (this.uclLeftOLD != null)
                this.Chart_Left.RemoveCurve(this.uclLeftOLD);
            if (this.uclRightOLD != null)
                this.Chart_Right.RemoveCurve(this.uclRightOLD);

            if (this.hlLeftOLD != null)
                this.Chart_Left.RemoveCurve(this.hlLeftOLD);

            if (this.hlRightOLD != null)
                this.Chart_Right.RemoveCurve(this.hlRightOLD);

            if (this.speechBananaLeftOLD != null)
                this.Chart_Left.RemoveCurve(this.speechBananaLeftOLD);

            if (this.speechBananaRightOLD != null)
                this.Chart_Right.RemoveCurve(this.speechBananaRightOLD);

            // The new left band spans 0 to 130 dB between 100 and 8000 Hz, with DataList as its
            // lower edge and DataList2 as its upper edge.
            this.inputLevelCurve = Chart_Left.NewCurve<FilledCurve>();
            this.inputLevelCurve.CoordinateSystem = this.leftCoordinateSystem;
            this.inputLevelCurve.DataList.Add(new XYPoint(100, 0));
            this.inputLevelCurve.DataList.Add(new XYPoint(8000, 0));
            this.inputLevelCurve.DataList2.Add(new XYPoint(100, 130));
            this.inputLevelCurve.DataList2.Add(new XYPoint(8000, 130));

            System.Drawing.Color leftFillColor;
            System.Drawing.Color rightFillColor;

            // Left ear tints both charts blue, Right ear tints both red, and any other side tints
            // the left chart blue and the right chart red.
            if (this.uiController.CurrentEarSide == EarSide.Left)
            {
                leftFillColor = System.Drawing.Color.Blue;
                rightFillColor = System.Drawing.Color.Blue;
            }
            else if (this.uiController.CurrentEarSide == EarSide.Right)
            {
                leftFillColor = System.Drawing.Color.Red;
                rightFillColor = System.Drawing.Color.Red;
            }
            else
            {
                leftFillColor = System.Drawing.Color.Blue;
                rightFillColor = System.Drawing.Color.Red;
            }
            
            this.inputLevelCurve.Color2 = System.Drawing.Color.Transparent;
            // Alpha 30 keeps the band faint. It is added with order index -5, below the -1 to -3
            // used for the speech map areas.
            this.inputLevelCurve.Color = System.Drawing.Color.FromArgb(30, leftFillColor);
            this.Chart_Left.AddCurve(-5, this.inputLevelCurve);

            // Needs visibleSpeechLogic set. It has to run before CreateSpeechBanana, which reads
            // the UCL, HL and banana lists it produces.
            this.visibleSpeechLogic.CalculateSpeechMap();

            this.CreateSpeechBanana(EarSide.Left);

            if (this.inputLevelCurveR != null)
                this.Chart_Left.RemoveCurve(this.inputLevelCurveR);

            // The right band is built the same way as the left one and then gets the right side's
            // speech map.
            this.inputLevelCurveR = Chart_Right.NewCurve<FilledCurve>();
            this.inputLevelCurveR.CoordinateSystem = this.rightCoordinateSystem;
            this.inputLevelCurveR.DataList.Add(new XYPoint(100, 0));
            this.inputLevelCurveR.DataList.Add(new XYPoint(8000, 0));
            this.inputLevelCurveR.DataList2.Add(new XYPoint(100, 130));
            this.inputLevelCurveR.DataList2.Add(new XYPoint(8000, 130));
            this.inputLevelCurveR.Color2 = System.Drawing.Color.Transparent;
            this.inputLevelCurveR.Color = System.Drawing.Color.FromArgb(30, rightFillColor);

            this.Chart_Right.AddCurve(-5, this.inputLevelCurveR);
            this.CreateSpeechBanana(EarSide.Right);
        }

        /// <summary>
        /// Removes the speech map curves of one side
        /// </summary>
        private void UpdateGraph_OLD(EarSide side)
        {
            // Removes one side's UCL, HL and banana curves; Both or Unknown removes nothing. The
            // field references are left in place.
            if (side == EarSide.Left)
            {
                if (this.uclLeftOLD != null)
                    this.Chart_Left.RemoveCurve(this.uclLeftOLD);

                if (this.hlLeftOLD != null)
                    this.Chart_Left.RemoveCurve(this.hlLeftOLD);

                if (this.speechBananaLeftOLD != null)
                    this.Chart_Left.RemoveCurve(this.speechBananaLeftOLD);
            }
            if (side == EarSide.Right)
            {
                if (this.uclRightOLD != null)
                    this.Chart_Right.RemoveCurve(this.uclRightOLD);

                if (this.hlRightOLD != null)
                    this.Chart_Right.RemoveCurve(this.hlRightOLD);

                if (this.speechBananaRightOLD != null)
                    this.Chart_Right.RemoveCurve(this.speechBananaRightOLD);
            }
        }

        /// <summary>
        /// Creates the example images
        /// </summary>
        private void InitializecoordinateSystem_OLD()
        {
            // Clearing first means a second call does not duplicate bitmaps or markers.
            this.bitmapList.Clear();
            this.sampleImagesLeft.Clear();
            this.sampleImagesRight.Clear();

            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.dog));
            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.tree));
            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.Plane));
            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.truck));
            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.f));
            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.m));
            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.s));
            this.bitmapList.Add(new Bitmap(REMCommon.Properties.Bitmaps.U));


            // Markers are created and positioned here but not added to a chart; ShowExsampleImages
            // adds and removes them. For example, bitmapList[2] sits at 4000 Hz and 125 dB.
            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[0], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[0].Position = new XYPoint(250, 85);
            this.sampleImagesLeft[0].CoordinateSystem = this.leftCoordinateSystem;

            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[1], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[1].Position = new XYPoint(1250, 10);
            this.sampleImagesLeft[1].CoordinateSystem = this.leftCoordinateSystem;

            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[2], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[2].Position = new XYPoint(4000, 125);
            this.sampleImagesLeft[2].CoordinateSystem = this.leftCoordinateSystem;

            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[3], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[3].Position = new XYPoint(200, 115);
            this.sampleImagesLeft[3].CoordinateSystem = this.leftCoordinateSystem;

            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[4], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[4].Position = new XYPoint(4490, 31.7);
            this.sampleImagesLeft[4].CoordinateSystem = this.leftCoordinateSystem;

            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[5], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[5].Position = new XYPoint(281, 56);
            this.sampleImagesLeft[5].CoordinateSystem = this.leftCoordinateSystem;

            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[6], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[6].Position = new XYPoint(5000, 32.3);
            this.sampleImagesLeft[6].CoordinateSystem = this.leftCoordinateSystem;

            this.sampleImagesLeft.Add(this.Chart_Left.NewBitmapMarker(this.bitmapList[7], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesLeft[7].Position = new XYPoint(354, 65);
            this.sampleImagesLeft[7].CoordinateSystem = this.leftCoordinateSystem;

            // The right list places each bitmap at the same frequency and level as the left list.
            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[0], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[0].Position = new XYPoint(250, 85);
            this.sampleImagesRight[0].CoordinateSystem = this.rightCoordinateSystem;

            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[1], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[1].Position = new XYPoint(1250, 10);
            this.sampleImagesRight[1].CoordinateSystem = this.rightCoordinateSystem;

            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[2], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[2].Position = new XYPoint(4000, 125);
            this.sampleImagesRight[2].CoordinateSystem = this.rightCoordinateSystem;

            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[3], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[3].Position = new XYPoint(200, 115);
            this.sampleImagesRight[3].CoordinateSystem = this.rightCoordinateSystem;

            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[4], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[4].Position = new XYPoint(4490, 31.7);
            this.sampleImagesRight[4].CoordinateSystem = this.rightCoordinateSystem;

            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[5], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[5].Position = new XYPoint(281, 56);
            this.sampleImagesRight[5].CoordinateSystem = this.rightCoordinateSystem;

            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[6], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[6].Position = new XYPoint(5000, 32.3);
            this.sampleImagesRight[6].CoordinateSystem = this.rightCoordinateSystem;

            this.sampleImagesRight.Add(this.Chart_Right.NewBitmapMarker(this.bitmapList[7], false, false, ContentAlignment.MiddleCenter));
            this.sampleImagesRight[7].Position = new XYPoint(354, 65);
            this.sampleImagesRight[7].CoordinateSystem = this.rightCoordinateSystem;
        }
        #endregion

        #region helper methods

        private void LoadCurvesFromTestData()
        {
            // clear all curves
            this.ClearCurves(EarSide.Both);

            TestData.TestData test_data;
            TestSetupVisibleSpeech testSetup;

            // Every test returned by the session gets its own pair of curves, chosen with the same
            // display style and range rules as testCreatedEvent.
            foreach (TestData.TestData test in this.uiController.SessionLogic.GetTestDataToShow())
            {
                test_data = test;
                testSetup = (TestSetupVisibleSpeech)test_data.Settings;

                Curve testCurveRight = null;
                Curve testCurveLeft = null;

                if (testSetup.DisplayRange == REMCommon.DisplayRange.NotSet)
                {
                    if (testSetup.DisplayStyle == REMCommon.DisplayStyle.Graph || testSetup.DisplayStyle == REMCommon.DisplayStyle.Line)
                    {
                        //LineCurve
                        testCurveRight = this.Chart_Right.NewCurve<LineCurve>();
                        testCurveLeft = this.Chart_Left.NewCurve<LineCurve>();
                    }
                }


                if (testSetup.DisplayStyle == REMCommon.DisplayStyle.FillStyle)
                {
                    testCurveRight = this.Chart_Right.NewCurve<FilledCurve>();
                    testCurveLeft = this.Chart_Left.NewCurve<FilledCurve>();
                }
                else if (testSetup.DisplayRange != REMCommon.DisplayRange.NotSet)
                {
                    if (testSetup.DisplayStyle == REMCommon.DisplayStyle.Graph || testSetup.DisplayStyle == REMCommon.DisplayStyle.Line)
                    {
                        testCurveRight = this.Chart_Right.NewCurve<FilledCurve>();
                        testCurveLeft = this.Chart_Left.NewCurve<FilledCurve>();
                    }
                }

                // In single-ear mode both curves get coordinate systems. With both ears only the
                // curve for the test's own side does, and the other curve of the pair is never
                // added.
                if (this.uiController.CurrentEarSide != EarSide.Both)
                {
                    testCurveRight.CoordinateSystem = this.getCoordinateSystem(EarSide.Right);
                    testCurveLeft.CoordinateSystem = this.getCoordinateSystem(EarSide.Left);
                }
                else if (test_data.EarSide == EarSide.Left)
                {
                    testCurveLeft.CoordinateSystem = this.getCoordinateSystem(EarSide.Left);
                }
                else if (test_data.EarSide == EarSide.Right)
                {
                    testCurveRight.CoordinateSystem = this.getCoordinateSystem(EarSide.Right);
                }

                // In single-ear mode the bindings are replaced on each pass, so only the last test
                // keeps bindings while every test's curves stay in the charts. With both ears,
                // tests whose EarSide is neither Left nor Right get no binding.
                if (this.uiController.CurrentEarSide != EarSide.Both)
                {
                    this.leftCurveMethods = new TestCurveBinding(test_data, testCurveLeft, false);
                    this.rightCurveMethods = new TestCurveBinding(test_data, testCurveRight, true);
                    this.Chart_Left.AddCurve(testCurveLeft);
                    this.Chart_Right.AddCurve(testCurveRight);
                }
                else if (test_data.EarSide == EarSide.Left)
                {
                    this.leftCurveMethods = new TestCurveBinding(test_data, testCurveLeft, false);
                    this.Chart_Left.AddCurve(testCurveLeft);
                }
                else if (test_data.EarSide == EarSide.Right)
                {
                    this.rightCurveMethods = new TestCurveBinding(test_data, testCurveRight, false);
                    this.Chart_Right.AddCurve(testCurveRight);
                }

            }

            // Applies the active-side checkbox to the bindings that remain after the loop.
            this.update_CurveShowStyle();

            this.Chart_Left.UpdateUi();
            this.Chart_Right.UpdateUi();
        }

        /// <summary>
        /// Creates and updates the talk homogen speech banana
        /// </summary>
        private void CreateSpeechBanana(EarSide side)
        {
            
            // Each area is built only when the logic's list is non-null and non-empty. Callers
            // remove the previous curves first, because the fields are overwritten here.
            if (side == EarSide.Left)
            {
                if (this.visibleSpeechLogic.UCLLeft != null && this.visibleSpeechLogic.UCLLeft.Count > 0)
                {
                    this.uclLeftOLD = this.Chart_Left.NewCurve<FilledCurve>();
                    this.uclLeftOLD.CoordinateSystem = this.leftCoordinateSystem;
                    // UCL area runs from the logic's list up to 130 dB. DataList takes the logic's
                    // list object itself, while the upper edge is built point by point at the same
                    // frequencies.
                    this.uclLeftOLD.DataList = this.visibleSpeechLogic.UCLLeft;
                    foreach (XYPoint data in this.visibleSpeechLogic.UCLLeft)
                    {
                        this.uclLeftOLD.DataList2.Add(new XYPoint(data.X, 130));
                    }
                    // The left chart's areas are blue for Left or Both and red otherwise, matching
                    // the band colours in UpdateGraph_OLD.
                    if (this.uiController.CurrentEarSide == EarSide.Left ||
                        this.uiController.CurrentEarSide == EarSide.Both)
                    {
                        this.uclLeftOLD.Color = System.Drawing.Color.FromArgb(100, Colors.Blue);
                    }
                    else
                    {
                        this.uclLeftOLD.Color = System.Drawing.Color.FromArgb(100, Colors.Red);
                    }
                    this.uclLeftOLD.Color2 = System.Drawing.Color.FromArgb(100, System.Drawing.Color.White);
                    this.Chart_Left.AddCurve(-1, this.uclLeftOLD);
                }
                if (this.visibleSpeechLogic.HLLeft != null && this.visibleSpeechLogic.HLLeft.Count > 0)
                {
                    this.hlLeftOLD = this.Chart_Left.NewCurve<FilledCurve>();
                    this.hlLeftOLD.CoordinateSystem = this.leftCoordinateSystem;
                    // HL area runs from 0 dB up to the logic's list. The list object is the upper
                    // edge, with a dark fill and the ear colour as Color2.
                    this.hlLeftOLD.DataList2 = this.visibleSpeechLogic.HLLeft;
                    foreach (XYPoint data in this.visibleSpeechLogic.HLLeft)
                    {
                        this.hlLeftOLD.DataList.Add(new XYPoint(data.X, 0));
                    }
                    if (this.uiController.CurrentEarSide == EarSide.Left ||
                        this.uiController.CurrentEarSide == EarSide.Both)
                    {
                        this.hlLeftOLD.Color2 = System.Drawing.Color.FromArgb(100, Colors.Blue);
                    }
                    else
                    {
                        this.hlLeftOLD.Color2 = System.Drawing.Color.FromArgb(100, Colors.Red);
                    }
                    this.hlLeftOLD.Color = System.Drawing.Color.FromArgb(200, Colors.ContentBackgroundDark);
                    this.Chart_Left.AddCurve(-2, this.hlLeftOLD);
                }
                // The banana is filled between the min and max lists. It is added at order -3,
                // below HL at -2 and UCL at -1.
                if (this.visibleSpeechLogic.SpeechBananaMaxLeft != null && this.visibleSpeechLogic.SpeechBananaMinLeft != null && 
                    this.visibleSpeechLogic.SpeechBananaMaxLeft.Count > 0 && this.visibleSpeechLogic.SpeechBananaMinLeft.Count > 0)
                {
                    this.speechBananaLeftOLD = this.Chart_Left.NewCurve<FilledCurve>();
                    this.speechBananaLeftOLD.CoordinateSystem = this.leftCoordinateSystem;

                    this.speechBananaLeftOLD.DataList2 = this.visibleSpeechLogic.SpeechBananaMaxLeft;
                    this.speechBananaLeftOLD.DataList = this.visibleSpeechLogic.SpeechBananaMinLeft;

                    this.speechBananaLeftOLD.Color = System.Drawing.Color.FromArgb(150, Colors.GreenMedium);

                    this.Chart_Left.AddCurve(-3, this.speechBananaLeftOLD);
                }
            }
            if (side == EarSide.Right)
            {
                // The right side mirrors the left with the colours swapped: red for Right or Both,
                // blue otherwise. UCL uses LightGray rather than White as Color2.
                if (this.visibleSpeechLogic.UCLRight != null && this.visibleSpeechLogic.UCLRight.Count > 0)
                {
                    this.uclRightOLD = this.Chart_Right.NewCurve<FilledCurve>();
                    this.uclRightOLD.CoordinateSystem = this.rightCoordinateSystem;
                    this.uclRightOLD.DataList = this.visibleSpeechLogic.UCLRight;
                    foreach (XYPoint data in this.visibleSpeechLogic.UCLRight)
                    {
                        this.uclRightOLD.DataList2.Add(new XYPoint(data.X, 130));
                    }
                    if (this.uiController.CurrentEarSide == EarSide.Right ||
                        this.uiController.CurrentEarSide == EarSide.Both)
                    {
                        this.uclRightOLD.Color = System.Drawing.Color.FromArgb(100, Colors.Red);
                    }
                    else
                    {
                        this.uclRightOLD.Color = System.Drawing.Color.FromArgb(100, Colors.Blue);
                    }
                    this.uclRightOLD.Color2 = System.Drawing.Color.FromArgb(100, System.Drawing.Color.LightGray);
                    this.Chart_Right.AddCurve(-1, this.uclRightOLD);
                }

                if (this.visibleSpeechLogic.HLRight != null && this.visibleSpeechLogic.HLRight.Count > 0)
                {
                    this.hlRightOLD = this.Chart_Right.NewCurve<FilledCurve>();
                    this.hlRightOLD.CoordinateSystem = this.rightCoordinateSystem;
                    this.hlRightOLD.DataList2 = this.visibleSpeechLogic.HLRight;
                    foreach (XYPoint data in this.visibleSpeechLogic.HLRight)
                    {
                        this.hlRightOLD.DataList.Add(new XYPoint(data.X, 0));
                    }
                    if (this.uiController.CurrentEarSide == EarSide.Right ||
                        this.uiController.CurrentEarSide == EarSide.Both)
                    {
                        this.hlRightOLD.Color2 = System.Drawing.Color.FromArgb(100, Colors.Red);
                    }
                    else
                    {
                        this.hlRightOLD.Color2 = System.Drawing.Color.FromArgb(100, Colors.Blue);
                    }
                    this.hlRightOLD.Color = System.Drawing.Color.FromArgb(200, Colors.ContentBackgroundDark);
                    this.Chart_Right.AddCurve(-2, this.hlRightOLD);
                }

                if (this.visibleSpeechLogic.SpeechBananaMaxRight != null && this.visibleSpeechLogic.SpeechBananaMinRight != null &&
                    this.visibleSpeechLogic.SpeechBananaMaxRight.Count > 0 && this.visibleSpeechLogic.SpeechBananaMinRight.Count > 0)
                {
                    this.speechBananaRightOLD = this.Chart_Right.NewCurve<FilledCurve>();
                    this.speechBananaRightOLD.CoordinateSystem = this.rightCoordinateSystem;

                    this.speechBananaRightOLD.DataList2 = this.visibleSpeechLogic.SpeechBananaMaxRight;
                    this.speechBananaRightOLD.DataList = this.visibleSpeechLogic.SpeechBananaMinRight;

                    this.speechBananaRightOLD.Color = System.Drawing.Color.FromArgb(150, Colors.GreenMedium);

                    this.Chart_Right.AddCurve(-3, this.speechBananaRightOLD);
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows or hides the sample images
        /// </summary>
        private void ShowExsampleImages(bool show, bool showAudiatedOnly)
        {
            // The first branch runs only for the audiated-only path with the example checkbox
            // unchecked. Whether a whole list is on a chart is judged by its first marker alone,
            // which holds because each list is added and removed as a unit.
            if (showAudiatedOnly && !this.cb_ShowExsamples.Checked)
            {
                if (!this.cb_ShowExsamples.Checked)
                {
                    // The right chart's images are always removed on this path.
                    if (this.sampleImagesRight.Count > 0 && this.Chart_Right.MarkerExist(this.sampleImagesRight[0]))
                    {
                        foreach (var image in this.sampleImagesRight)
                        {
                            this.Chart_Right.RemoveMarker(image);
                        }
                    }

                    // Left images stay only when the setup asks for examples.
                    if (!((TestSetupVisibleSpeech)this.visibleSpeechLogic.TestSetup).ShowExsamples)
                    {
                        foreach (var image in this.sampleImagesLeft)
                        {
                            this.Chart_Left.RemoveMarker(image);
                            
                        }
                    }
                }

                // With both ears the images go on both charts; with a single ear only the left,
                // aided chart gets them. For example, ShowExsamples true with Left ear removes the
                // right markers and keeps or adds the left ones.
                if (show && this.uiController.CurrentEarSide == EarSide.Both)
                {
                    if (this.sampleImagesLeft.Count > 0 && !this.Chart_Left.MarkerExist(this.sampleImagesLeft[0]))
                        foreach (var image in this.sampleImagesLeft)
                        {
                            this.Chart_Left.AddMarker(image);
                        }
                    if (this.sampleImagesRight.Count > 0 && !this.Chart_Right.MarkerExist(this.sampleImagesRight[0]))
                        foreach (var image in this.sampleImagesRight)
                        {
                            this.Chart_Right.AddMarker(image);
                        }
                }
                else if (show)
                {
                    // Left markers are added only if they are not already present, so nothing is
                    // added twice.
                    if (this.sampleImagesLeft.Count > 0 && !this.Chart_Left.MarkerExist(this.sampleImagesLeft[0]))
                        foreach (var image in this.sampleImagesLeft)
                        {
                            this.Chart_Left.AddMarker(image);
                        }
                }
                else if (this.sampleImagesRight.Count > 0 && !this.Chart_Right.MarkerExist(this.sampleImagesRight[0]))
                {
                    foreach (var image in this.sampleImagesLeft)
                    {
                        this.Chart_Left.RemoveMarker(image);
                    }
                }


                if (this.cb_ShowExsamples.Checked)
                    foreach (var image in this.sampleImagesRight)
                    {
                        this.Chart_Right.AddMarker(image);
                    }
            }
            else
            {
                // Otherwise everything is removed first and then added to both charts when show is
                // true or the checkbox is checked, so the markers are never doubled.
                foreach (var image in this.sampleImagesLeft)
                {
                    this.Chart_Left.RemoveMarker(image);
                }

                foreach (var image in this.sampleImagesRight)
                {
                    this.Chart_Right.RemoveMarker(image);
                }

                if (show || this.cb_ShowExsamples.Checked)
                {
                    foreach (var image in this.sampleImagesLeft)
                    {
                        this.Chart_Left.AddMarker(image);
                    }

                    foreach (var image in this.sampleImagesRight)
                    {
                        this.Chart_Right.AddMarker(image);
                    }
                }
            }
            // Both charts redraw whichever branch ran.
            this.Chart_Left.UpdateUi();
            this.Chart_Right.UpdateUi();
        }

        /// <summary>
        /// Updates the curve show style
        /// </summary>
        private void update_CurveShowStyle()
        {
            // Passes the checkbox state to every existing binding. A null binding is skipped, so
            // this is safe to call before any curves are loaded.
            if (this.cb_ShowShowActiveSide.Checked)
            {
                if (this.leftCurveMethods != null)
                    this.leftCurveMethods.HidecurveMethod(true);
                if (this.rightCurveMethods != null)
                    this.rightCurveMethods.HidecurveMethod(true);
            }
            else
            {
                if (this.leftCurveMethods != null)
                    this.leftCurveMethods.HidecurveMethod(false);
                if (this.rightCurveMethods != null)
                    this.rightCurveMethods.HidecurveMethod(false);
            }
        }

        /// <summary>
        /// Update RMS level label
        /// </summary>
        private void Update_RMS_dB_label(int value)
        {
            // Reverses RMS_Bar_ValueChange's mapping: a level of 70 shows as (70 - 40) * 2 = 60,
            // followed by the dB unit text.
            int setvalue = (value - 40) * 2;
            
            this.label_dBValue.Text = setvalue.ToString() + REMCommon.Properties.Resource.textDB;
        }

        /// <summary>
        /// When the control becomes visible the view is rebuilt for the current visible speech logic
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call runs first so the change is fully applied before the rebuild.
            base.OnVisibleChanged(e);

            // Showing the control replays the stored logic, which rebuilds curves and subscribes
            // to its events. A null logic returns at once.
            if (this.Visible)
                this.reactOnCurrentTestLogicChange(visibleSpeechLogic);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Each assignment lays the level axis out reversed or not. See updateScaleForCoordinateSystem.
        /// </summary>
        public bool ReversedCoordinateSystem { set { this.reverse = value; updateScaleForCoordinateSystem(); } }
        
        #endregion

        #region Interface Members

        #region properties

        /// <summary>
        /// These explicit interface members forward to the standard Control members of the same
        /// name.
        /// </summary>
        void IContentClient.Hide() { this.Hide(); }
        void IContentClient.Show() { this.Show(); }
        bool IContentClient.Focus() { return Focus(); }
        bool IContentClient.Enabled { get { return this.Enabled; } }

        #endregion

        #region methods

        /// <summary>
        /// Initialize event handlers
        /// </summary>
        public void Initialize()
        {

            // Nothing here reacts to the session until this runs. Each call adds another
            // subscription, so calling it twice makes every handler run twice.
            this.uiController.EarSideChangedEvent += new MainLogic.EarSideChanged(EarSideChanged);
            this.uiController.SessionLogic.CurrentTestLogicEvent += new CurrentTestLogicChangedDelegate(reactOnCurrentTestLogicChange);
            this.uiController.ProtocolManager.CurrentProtocolChanged += new NewProtocolSelectedDelegate(reactOnCurrentProtocolChange);
        }

        private bool _CurveLabelsMovable;
        public bool CurveLabelsMovable
        {
            get
            {
                return _CurveLabelsMovable;
            }
            set
            {
                _CurveLabelsMovable = value;
            }
        }

        /// <summary>
        /// The setter accepts a value and does nothing with it.
        /// </summary>
        public TestInformations TestInformationControl
        {
            set
            {
                
            }
        }

        /// <summary>
        /// This and the following members down to SetInputLevel have empty bodies and change
        /// nothing in this control.
        /// </summary>
        public void ResetGraph()
        {
        }

        public void SetClientAge(Age age)
        {
        }

        public void UpdateClientTypeFromAge()
        {
        }

        public void SetClientGender(Gender gender)
        {
        }

        public void SetUserLevel(HearingAidExperience hearingAidExperience)
        {
        }

        public void SetClientType(ClientType clienttype)
        {
        }

        public void ChangeSmoothing(bool increase)
        {
        }

        /// <summary>
        /// Always returns true and leaves the axes unchanged.
        /// </summary>
        public bool OffsetYaxis(bool increase)
        {
            return true;
        }

        public string ClientName
        {
            set { }
        }

        public void SetInputLevel(bool increase)
        {
        }

        /// <summary>
        /// Rebuilds the view from the stored logic. Any exception is caught and reported with a
        /// message box instead of being passed to the caller.
        /// </summary>
        public void ProtocolChanged()
        {
            try
            {
                this.reactOnCurrentTestLogicChange(this.visibleSpeechLogic);
            }
            catch
            {
                ZenveNo.UI.MessageBox.Show(REMCommon.Properties.Resource.textActTestFailed);
            }

        }

        /// <summary>
        /// The members from here down to DockedCurveInfo and ChangeFrequency have no effect in this
        /// control.
        /// </summary>
        public void UpdateCurveLabel()
        {
        }

        public bool TabelMode { set { } }

        public TargetSettingsCommon Target
        {
            set { }
        }

        public void EditTarget(bool edit)
        {
            
        }

        public bool CursorVisible { set { } }

        public void ChangeViewMode(bool value)
        {
        }

        public void UpdateUI()
        {
        }

        public bool ModuleVisible
        {
            set { }
        }

        public void DockedCurveInfo(bool dock)
        {
        }

        public void ChangeFrequency(System.Windows.Forms.Keys key)
        {
        }

        /// <summary>
        /// Showing the control goes through OnVisibleChanged, which rebuilds the view for the
        /// stored logic.
        /// </summary>
        public void Enable()
        {
            Show();
        }

        /// <summary>
        /// Hiding the control means later curve updates are dropped until it is shown again.
        /// </summary>
        public void Disable()
        {
            Hide();
        }

        #endregion
        #endregion
    }
}

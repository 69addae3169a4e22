/*
 * Builds and prints an audiogram page element: a frequency/dB chart with tone and Weber curves,
 * optional speech-banana and overlay areas, per-ear masking tables with headers, and PTA or CPT |
 * MA index text. Sessions flow through PopulateTestData into TestDataListX, InitializeCoordinates
 * rebuilds the axes and overlays, and each normal Print call recreates the curves from
 * TestDataListX, lays out chart and tables in Resize, then paints everything onto the supplied
 * Graphics. ElementSettings is the shared state: the type dialog, border toggle and rotation
 * change it, and every rebuild reads it. InitializeCoordinates must have run before printing,
 * since InitializeGraph and curve creation use oCoordinateSystem.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.SettingsData;
using ZenveNo.PrintWizard;
using ZALNERO.AUD.TestUI;
using ZALNERO.AUD.AUDUIControls.Components;
using ZenveNo.UI;
using ZenveNo.MelleFen;
using ZenveNo.DatabaseInterface;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using AudiometryMarkers;

using AudUIControls = ZALNERO.AUD.AUDUIControls.Controls;
using System.Drawing.Text;
using System.Linq;
using System.Xml.Serialization;

namespace ZALNERO.AUD.AUDTestUIPrint
{
    /// <summary>
    /// Print element that holds an audiogram chart and two masking tables; these controls are laid
    /// out like a form, but the print methods paint them onto the given Graphics.
    /// </summary>
    public class PrintUIAudiogram : PrintElementBase, IPrintable
    {
        /// <summary>
        /// Names of the four menu entries registered in the constructor; the PrintType setter
        /// switches on these names to pick the action for a chosen entry.
        /// </summary>
        private const string ksBorder = "Border";
        private const string ksdefault = "default";
        private const string ksAudiogram = "Audiogram";
        private const string ksRotate = "Rotate";
        private const string ksSelectType = "SelectType";

        //Listing of unique features.
        #region unique features
        private AudUIControls.ToneOverlays oToneOverlays;
        /// <summary>
        /// Chart that owns the coordinate system, curves and title; it is rendered into the print
        /// Graphics through RenderForPrint.
        /// </summary>
        private ZALNERO.AUD.TestUI.AUDChart oChart;
        /// <summary>
        /// Primary coordinate system of oChart, replaced by a new one on every
        /// InitializeCoordinates call; curves, overlays, the banana and the white-out area all
        /// attach to it.
        /// </summary>
        private ZenveNo.MelleFen.CoordinateSystem oCoordinateSystem;

        /// <summary>
        /// White filled area over the full axis range, recreated by InitializeGraph on each print
        /// and added at layer -5.
        /// </summary>
        private ZenveNo.MelleFen.FilledCurve oCurveWhiteOut;

        protected double[] frequenciesDisplay = null;       // frequencies displayed on the X Axis
        protected double[] frequenciesValidForTest = null;  // frequencies which can be tested in ZALNERO Current

        /// <summary>
        /// One masking table and one header label per ear; configureMaskingTableControlsState sets
        /// their visibility and data, Resize positions them, and the print methods draw them.
        /// </summary>
        private ZALNERO.AUD.AUDUIControls.Components.ToneMaskingTable ctlMaskingTableRight;
        private ZALNERO.AUD.AUDUIControls.Components.ToneMaskingTable ctlMaskingTableLeft;
        private ZenveNo.UI.Label ctlHeaderRight;
        private ZenveNo.UI.Label ctlHeaderLeft;

        /// <summary>
        /// Filled by GetFrequencies from the first and last entries of its ordered list;
        /// AdjustXAxisMinToMax widens copies of them before they become axis limits.
        /// </summary>
        protected double maxFrequency = 0;        //Get and set once at beginning of test.
        protected double minFrequency = 0;

        /// <summary>
        /// Tone curves go to toneUILogics and Weber markers to weberUILogics; CreateToneCurves
        /// fills both and ActivateAllCurves walks both.
        /// </summary>
        internal List<ToneUILogic> toneUILogics = new List<ToneUILogic>();
        internal List<CurveMarkerPlotter> weberUILogics = new List<CurveMarkerPlotter>();

        /// <summary>
        /// double.MinValue marks an index that was not computed, and the render methods then print
        /// the label without a number. PopulateTestData overwrites all four from the most recent
        /// session.
        /// </summary>
        protected double numLeftPTA = double.MinValue;
        protected double numRightPTA = double.MinValue;

        protected double numLeftCPTAMA = double.MinValue;
        protected double numRightCPTAMA = double.MinValue;

        /// <summary>
        /// Speech banana shading, kept so InitializeCoordinates can remove the previous curve from
        /// the chart before building a new one.
        /// </summary>
        private FilledCurve oCurveBananaShading;
        protected FilledCurve CurveBananaShading
        {
            get { return oCurveBananaShading; }
            set { oCurveBananaShading = value; }
        }
        #endregion

        /// <summary>
        /// Sets up the controls, the menu entries and a tone-only default test type; the session
        /// constructor below chains to this one.
        /// </summary>
        public PrintUIAudiogram()
            : base()
        {
            InitializeComponent();
            PrintName = PrintElements.AUDGRAPH;
            PrintDisplayName = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AUDGraph;
            // The boolean on each entry is passed to PageElementType; only the Audiogram entry
            // gets true.
            SetPrintTypes = new PageElementTypeCollection(new []
                                                              {
                                                                 new PageElementType(ksAudiogram, ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AUDGraph, true),
                                                                 new PageElementType(ksSelectType, ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.SelectType, false),
                                                                 new PageElementType(ksBorder, ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.ToggleBorder, false),
                                                                 new PageElementType(ksRotate, ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Rotate, false) 
                                                             });
            // Assigns base.PrintType directly, bypassing the hiding PrintType setter below, so
            // constructing the element selects the Audiogram entry without opening the type dialog
            // or rebuilding data.
            base.PrintType = GetPrintTypes[0];
            // Only the Tone flag is set, so the ExendtedHigh and ExtendedLow bits tested elsewhere
            // start cleared until the type dialog changes them.
            ElementSettings.TestTypes = AUDTestType.Tone;
            // Runs once the default settings are in place so table and header visibility match
            // them from the start.
            configureMaskingTableControlsState();
        }

        /// <summary>
        /// Loads the given sessions and then builds the axes; InitializeCoordinates reads
        /// audProtocol and falls back to a default Protocol when it is null.
        /// </summary>
        public PrintUIAudiogram(IEnumerable<ISession> currentSessions)
            : this()
        {
            PopulateSessions(currentSessions);
            InitializeCoordinates();
            // The chart's index flags are copied from the protocol only when both protocol and
            // chart exist; otherwise they keep the false values set in InitializeComponent.
            if (audProtocol != null && oChart != null)
            {
                oChart.ShowCPTAMA = audProtocol.ToneSettings.ShowCPTAMAindexOnAudiogram;
                oChart.ShowFletcher = audProtocol.ToneSettings.ShowFletcherIndexOnAudiogram;
            }
            configureMaskingTableControlsState();
        }

        /// <summary>
        /// Creates the chart, both masking tables and both header labels with print defaults; none
        /// of them is added to Controls here, and the two tables start at the same location until
        /// Resize places them.
        /// </summary>
        private void InitializeComponent()
        {
            this.oChart = new ZALNERO.AUD.TestUI.AUDChart();
            this.ctlMaskingTableRight = new ZALNERO.AUD.AUDUIControls.Components.ToneMaskingTable();
            this.ctlMaskingTableLeft = new ZALNERO.AUD.AUDUIControls.Components.ToneMaskingTable();
            this.SuspendLayout();
            // 
            // oChart
            // 
            this.oChart.BackColor = Color.White;
            this.oChart.ColorHearingLossIndexes = Color.Black;
            this.oChart.CursorMode = CursorMode.Normal;
            this.oChart.CurveKHz = null;
            this.oChart.CurveShading = null;
            this.oChart.CurvesInFront = false;
            this.oChart.CurveTopRight = null;
            this.oChart.CurveZerodB = null;
            this.oChart.Dock = System.Windows.Forms.DockStyle.None;
            this.oChart.Location = new System.Drawing.Point(3, 3);
            this.oChart.LockMarkerToMouse = null;
            this.oChart.Name = "oChart";
            this.oChart.ShowCoordinateSystems = true;
            this.oChart.ShowCPTAMA = false;
            this.oChart.ShowFletcher = false;
            this.oChart.Size = new Size(489, 323);
            this.oChart.TabIndex = 0;
            this.oChart.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.oChart.TitleText = ZALNERO.AUD.AUDCommon.Resource.textPrint_ChartTitle;
            this.oChart.TitleTextColor = Color.Black;
            this.oChart.AutoSize = true;
            // 
            // ctlMaskingTableRight,ctlMaskingTableLeft
            // 
            this.ctlMaskingTableRight.Anchor = AnchorStyles.None;
            this.ctlMaskingTableLeft.Anchor = AnchorStyles.None;

            this.ctlMaskingTableRight.Dock = DockStyle.Bottom;
            this.ctlMaskingTableLeft.Dock = DockStyle.Bottom;
            
            this.ctlMaskingTableRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctlMaskingTableLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            this.ctlMaskingTableLeft.Location = new Point(70, 332);
            this.ctlMaskingTableRight.Location = new Point(70, 332);

            this.ctlMaskingTableRight.Name = "ctlMaskingTableRight";
            this.ctlMaskingTableLeft.Name = "ctlMaskingTableLeft";
            
            this.ctlMaskingTableRight.Size = new System.Drawing.Size(354, 119);
            this.ctlMaskingTableLeft.Size = new System.Drawing.Size(354, 119);

            this.ctlMaskingTableLeft.TabIndex = this.ctlMaskingTableRight.TabIndex = 1;
            this.ctlMaskingTableLeft.SetupForPrint = this.ctlMaskingTableRight.SetupForPrint = true;
            // 
            // PrintUIAudiogram
            // 
            this.Name = "PrintUIAudiogram";
            this.Size = new System.Drawing.Size(495, 454);

            ctlHeaderRight = new ZenveNo.UI.Label();
            ctlHeaderRight.Name = "label9";

            ctlHeaderLeft = new ZenveNo.UI.Label();
            ctlHeaderLeft.Name = "label8";

            ctlHeaderRight.AutoSize = ctlHeaderLeft.AutoSize = true;
            ctlHeaderRight.Font = ctlHeaderLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular);
            ctlHeaderRight.ForeColor = ctlHeaderLeft.ForeColor = System.Drawing.Color.Black;
            ctlHeaderRight.TextAlign = ctlHeaderLeft.TextAlign = ContentAlignment.MiddleCenter;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lets the user choose what the audiogram shows (the GraphType dialog); the choice is
        /// stored in the element's settings.
        /// </summary>
        private void DisplayTypeSelector()
        {
            // The dialog is primed with every current setting and disposed when the block ends;
            // cancelling returns before any setting is written back.
            using (var selector = new ZALNERO.AUD.AUDTestUIPrint.UI.GraphType())
            {
                selector.Header = ElementSettings.Header;
                selector.TestTypes = ElementSettings.TestTypes;
                selector.EarSide = ElementSettings.EarSide;
                selector.ShowMaskingTable = ElementSettings.ShowMaskingTable;
                selector.ShowACMaskingTable = ElementSettings.ShowACMaskingTable;
                selector.ShowBCMaskingTable = ElementSettings.ShowBCMaskingTable;
                selector.ShowFFMaskingTable = ElementSettings.ShowFFMaskingTable;
                selector.ShowIPMaskingTable = ElementSettings.ShowIPMaskingTable;
                selector.ShowSpeechBanana = ElementSettings.ShowSpeechBanana;
                selector.ShowClassificationArea = ElementSettings.ShowClassificationAreas;
                selector.ShowPhonemes = ElementSettings.ShowPhonemes;
                selector.PhonemesFontSize = ElementSettings.PhonemesFontSize;
                selector.ShowSoundExamples = ElementSettings.ShowSoundExamples;
                selector.ShowHideUnmaskedThreshold = ElementSettings.ShowMaskedThresholdsOnly;
                selector.OffSetBoneSymbols = ElementSettings.OffSetBC;
                if (selector.ShowDialog() != DialogResult.OK)
                    return;
                ElementSettings.Header = selector.Header;
                ElementSettings.TestTypes = selector.TestTypes;
                ElementSettings.EarSide = selector.EarSide;
                ElementSettings.ShowMaskingTable = selector.ShowMaskingTable;
                ElementSettings.ShowACMaskingTable = selector.ShowACMaskingTable;
                ElementSettings.ShowBCMaskingTable = selector.ShowBCMaskingTable;
                ElementSettings.ShowFFMaskingTable = selector.ShowFFMaskingTable;
                ElementSettings.ShowIPMaskingTable = selector.ShowIPMaskingTable;
                ElementSettings.ShowSpeechBanana = selector.ShowSpeechBanana;
                ElementSettings.ShowClassificationAreas = selector.ShowClassificationArea;
                ElementSettings.ShowPhonemes = selector.ShowPhonemes;
                ElementSettings.PhonemesFontSize = selector.PhonemesFontSize;
                ElementSettings.ShowSoundExamples = selector.ShowSoundExamples;
                ElementSettings.ShowMaskedThresholdsOnly = selector.ShowHideUnmaskedThreshold;
                ElementSettings.OffSetBC = selector.OffSetBoneSymbols;
                // SetData runs only after OK, storing the edited settings; the PrintType setter
                // rebuilds data, axes and tables afterwards either way.
                SetData();
            }
        }

        #region used methods
        /// <summary>
        /// Setting the print option, Parameters are Programmer Generated Not to be localized for text.
        /// </summary>
        /// <param name="value"></param>
        public new string PrintSettings
        {
            get
            {
                return base.PrintSettings;
            }
            // Assigning an unchanged string skips GetData, but the data, axes and table state are
            // rebuilt on every assignment.
            set
            {
                if (value != base.PrintSettings)
                {
                    base.PrintSettings = value;
                    GetData();
                }
                // Order matters: test data first, then the axes, which read the extended flags,
                // then table visibility and data.
                PopulateTestData(SessionDataList);
                InitializeCoordinates();
                configureMaskingTableControlsState();
            }
        }

        /// <summary>
        /// Sets Print Type selection and updates size and location settings of display area
        /// </summary>
        public new PageElementType PrintType
        {
            get
            {
                return base.PrintType;
            }
            // Acts on the chosen menu entry instead of storing it; null and any name not matched
            // below, SelectType included, change nothing.
            set
            {
                if (value != null)
                {
                    switch (value.Name)
                    {
                        case ksAudiogram:
                            // Opens the type dialog, then rebuilds data, axes and tables even if
                            // the dialog was cancelled.
                            DisplayTypeSelector();
                            PopulateTestData(SessionDataList);
                            InitializeCoordinates();
                            configureMaskingTableControlsState();
                            break;
                        case ksBorder:
                            // Flips the border flag; Print reads it to draw the border after the
                            // content.
                            ElementSettings.Border = !ElementSettings.Border;
                            SetData();
                            break;
                        case ksRotate:
                            // Rotation cycles through 0, 90, 180 and 270; for example 270 + 90 =
                            // 360 is reset to 0.
                            ElementSettings.Rotation += 90;
                            if (ElementSettings.Rotation >= 360)
                            {
                                ElementSettings.Rotation = 0;
                            }
                            SetData();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Create the graph.
        /// </summary>
        /// <param name="content"></param>
        /// <param name="controlRef"></param>
        public void Print(Graphics content, IControl controlRef, bool designMode)
        {
            // When called from another thread the call is re-issued on the control's thread
            // through Invoke, which waits for it, and this invocation then returns.
            if (InvokeRequired)
            {
                Invoke(new PrintDelegate(Print), new object[] { content, controlRef, designMode });
                return;
            }
            content.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // PrintBounds is truncated to whole pixels, then Rotate receives the graphics and the
            // bounds by ref together with ElementSettings.Rotation.
            Rectangle bounds = Rectangle.Truncate(controlRef.PrintBounds);

            ZenveNo.UI.Shapes.Rotate(content, ref bounds, ElementSettings.Rotation);

            // White-out area, title and table visibility are refreshed before either print path
            // runs, so both see the current settings.
            InitializeGraph();

            // Design mode renders the chart with the curves it already has; the normal path clears
            // and recreates all curves first.
            if (designMode)
            {
                PrintDesignMode(content, bounds);
            }
            else
            {
                Print(content, bounds);
            }

            // The border is drawn after the content so the content does not cover it.
            if (ElementSettings.Border)
            {
                DrawBorder(content, bounds);
            }
        }

        /// <summary>
        /// Gets the frequency list based on the settings.
        /// </summary>
        /// <param name="listType">Display Frequencies or the the selectable frequencies of the test.</param>
        /// <param name="setup">Protocol for current test.</param>
        /// <param name="frequencylist">List of the frequencies for the graph. If the listType is TestFrequencies than this parameter will be null if there are no tonetests in the current session.</param>
        /// <param name="maxFrequencyParam">Maximum frequency for set list.</param>
        /// <param name="minFrequencyParam">Minimum frequency for set list.</param>
        /// <returns>Fail if any of the data fails to be set.</returns>
        public bool GetFrequencies(Frequencies listType, Protocol setup, ref double[] frequencylist, ref double maxFrequencyParam, ref double minFrequencyParam)
        {
            // A null setup is replaced by a default Protocol so the ToneSettings reads below need
            // no null check.
            Protocol protocol = setup ?? new Protocol();
            // The extended flags come from the element's test-type bits, not from the protocol.
            bool extHigh = Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh);
            bool extLow = Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExtendedLow);
            bool hideUnselectedFrequencies = protocol.ToneSettings.HideUnselectedFrequencies;
            // Integers from this list are treated as frequencies; the UCL list is used for UCL
            // measurements, otherwise ToneAudiometriHLMCL.
            List<int> maxOutput = (protocol.ToneSettings.MeasurementTypes == SubMeasurementTypes.UCL) ? protocol.ToneSettings.ToneAudiometriUCL : protocol.ToneSettings.ToneAudiometriHLMCL;
            var frequenciesList = new List<double>();

            // Protocol-driven path, used for display lists, and for test lists when unselected
            // frequencies are hidden.
            if ((hideUnselectedFrequencies) || listType == Frequencies.FrequenciesDisplay)
            {
                foreach (int value in maxOutput)
                {
                    // Extended high keeps only values of 8000 and up; extended low keeps every
                    // value.
                    if (extHigh)
                    {
                        if (value >= 8000)
                            frequenciesList.Add(value);
                    }
                    else if (extLow)
                    {
                        frequenciesList.Add(value);
                    }

                    else
                    {
                        // The loop stops at the first value above 8000, so every later entry is
                        // dropped whatever its size.
                        if (value > 8000)
                            break;
                        frequenciesList.Add(value);
                    }
                }

                // 1000 or 12500 is appended and the list sorted. Example: values 250, 500, 2000,
                // 4000, 8000, 12500 with no extended flag keep 250 through 8000, add 1000 and sort
                // to 250, 500, 1000, 2000, 4000, 8000.
                if (!extHigh)
                {
                    frequenciesList.Add(1000);
                }
                else
                {
                    frequenciesList.Add(12500);
                }
                frequenciesList.Sort();
            }
            else // not hide unselected frequencies and FrequenciesValidForTest (ignore Extended High option state, necessary for curveSymbolFactory when a custom regular frequency has been selected previously)
            {
                // Fixed lists: extended high uses 8000 to 20000; otherwise the standard 125 to
                // 8000 set, which the ExtendedLow flag extends upward with the same 9000 to 20000
                // values.
                if (extHigh)
                {
                    frequenciesList.Add(8000.0);
                    frequenciesList.Add(9000.0);
                    frequenciesList.Add(10000.0);
                    frequenciesList.Add(11200.0);
                    frequenciesList.Add(12500.0);
                    frequenciesList.Add(14000.0);
                    frequenciesList.Add(16000.0);
                    frequenciesList.Add(18000.0);
                    frequenciesList.Add(20000.0);
                }
                else
                {
                    frequenciesList.Add(125.0);
                    frequenciesList.Add(250.0);
                    frequenciesList.Add(500.0);
                    frequenciesList.Add(750.0);
                    frequenciesList.Add(1000.0);
                    frequenciesList.Add(1500.0);
                    frequenciesList.Add(2000.0);
                    frequenciesList.Add(3000.0);
                    frequenciesList.Add(4000.0);
                    frequenciesList.Add(6000.0);
                    frequenciesList.Add(8000.0);
                    if (extLow)
                    {
                        frequenciesList.Add(9000.0);
                        frequenciesList.Add(10000.0);
                        frequenciesList.Add(11200.0);
                        frequenciesList.Add(12500.0);
                        frequenciesList.Add(14000.0);
                        frequenciesList.Add(16000.0);
                        frequenciesList.Add(18000.0);
                        frequenciesList.Add(20000.0);
                    }
                }
            }

            // Each branch above adds at least one value; since every list here is ascending, the
            // first entry is the minimum and the last the maximum, e.g. 125 and 8000 for the
            // standard set.
            if (frequenciesList.Count > 0)
            {
                minFrequencyParam = frequenciesList[0];
                maxFrequencyParam = frequenciesList[frequenciesList.Count - 1];
                frequencylist = frequenciesList.ToArray();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Provide an easy switch for translating the graph labels.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected static string GetFrequencyLabel(double p)
        {
            // The cast truncates, so only whole-number matches get a label; 1500.0 gives "1.5 K",
            // while 1250 falls to the empty default.
            switch ((int)p)
            {
                case 125:
                    return "125";
                case 250:
                    return "250";
                case 500:
                    return "500";
                case 750:
                    return "750";
                case 1000:
                    return "1 K";
                case 1500:
                    return "1.5 K";
                case 2000:
                    return "2 K";
                case 3000:
                    return "3 K";
                case 4000:
                    return "4 K";
                case 6000:
                    return "6 K";
                case 8000:
                    return "8 K";
                case 9000:
                    return "9 K";
                case 10000:
                    return "10 K";
                case 11200:
                    return "11.2 K";
                case 12500:
                    return "12.5 K";
                case 14000:
                    return "14 K";
                case 16000:
                    return "16 K";
                case 18000:
                    return "18 K";
                case 20000:
                    return "20 K";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Turns each tone entry of TestDataListX into a ToneUILogic and each Weber entry into a
        /// CurveMarkerPlotter, both bound to the current coordinate system and chart; other test
        /// types are skipped. The device DPI goes to the tone factory, and each entry's flag marks
        /// curves from the most recent session.
        /// </summary>
        private void CreateToneCurves(int aDpiX)
        {
            foreach (KeyValuePair<TestData, bool> keyValue in TestDataListX)
            {
                var data = keyValue.Key;
                var isMainDataSet = keyValue.Value;
                if (data.TestType == TestType.Tone)
                {
                    ToneData toneData = (ToneData)data;
                    // A default protocol is used when none is set.
                    ToneUILogic convertedData = ToneUIFactories.ToneUILogicFactory.CreateToneUILogicWithDpi(toneData, oCoordinateSystem, oChart, isMainDataSet,
                                                                          (audProtocol ?? new Protocol()).CommonSettings.UseBSASymbols, aDpiX,
                                                                          ElementSettings.OffSetBC);

                    // Carries the print choice to show only masked thresholds into the tone curve
                    // helper.
                    convertedData.PrintSettingShowOnlyThresholdMarkers = ElementSettings.ShowMaskedThresholdsOnly;
                    toneUILogics.Add(convertedData);
                }
                else if (data.TestType == TestType.Weber)
                {
                    WeberData weberData = (WeberData)data;
                    CurveMarkerPlotter convertedData = new CurveMarkerPlotter(weberData, oCoordinateSystem, oChart, isMainDataSet);
                    weberUILogics.Add(convertedData);
                }
            }
        }

        /// <summary>
        /// Pushes every built curve helper onto the chart; Print calls this after Resize has sized
        /// the chart.
        /// </summary>
        private void ActivateAllCurves()
        {
            foreach (var data in toneUILogics)
            {
                data.RefreshChart();
            }
            foreach (var data in weberUILogics)
            {
                data.RefreshMarkers();
            }
        }

        /// <summary>
        /// Assign the coordinate system and all the axies parameters. IT MUST BE THE PRIMARY COORDINATE SYSTEM.
        /// </summary>
        protected void InitializeCoordinates()
        {
            Protocol protocol = audProtocol ?? new Protocol();

            // A new coordinate system replaces the old one on every call, which is why the
            // overlays and the banana curve are rebuilt further down.
            oCoordinateSystem = oChart.NewCoordinateSystem();

            // The valid-for-test list is what fills frequenciesDisplay; its first and last entries
            // become minFrequency and maxFrequency.
            GetFrequencies(Frequencies.FrequenciesValidForTest, protocol, ref frequenciesDisplay, ref maxFrequency,
                           ref minFrequency);

            // X Axis Settup
            oCoordinateSystem.XAxis.UnitTextPosition = UnitTextPlacement.MaximumValue;
            int xaxisMin = (int)minFrequency;
            int xaxisMax = (int)maxFrequency;
            // Limits are widened so the outer frequencies sit inside the plot, e.g. 125 to 8000
            // becomes 110 to 9090.
            AdjustXAxisMinToMax(ref xaxisMin, ref xaxisMax);

            oCoordinateSystem.XAxis.Min = xaxisMin;
            oCoordinateSystem.XAxis.Max = xaxisMax;
            oCoordinateSystem.XAxis.SetUnits(ZALNERO.AUD.AUDCommon.Resource.textKHz, 1);
            oCoordinateSystem.XAxis.Logarithmic = true;
            oCoordinateSystem.XAxis.LabelFormat = " #### ";

            // Each frequency gets a custom label and a dotted grid line; frequencies with no label
            // text get an empty label.
            for (int j = 0; j < frequenciesDisplay.GetLength(0); j++)
                oCoordinateSystem.XAxis.AddCustomLabel(frequenciesDisplay[j],
                                                       GetFrequencyLabel(frequenciesDisplay[j]));

            oCoordinateSystem.XAxis.AddGridLines(LineStyle.Dot, Color.DarkGray, frequenciesDisplay);
            oCoordinateSystem.XAxis.OrderIndex = -1;
            // Y Axis Settup
            oCoordinateSystem.YAxis.UnitTextPosition = UnitTextPlacement.MaximumValue;
            // The Y range runs from 124 to -12, or to -22 in extended-high mode so the extra -20
            // label and grid line fall inside it.
            oCoordinateSystem.YAxis.Min = 124;
            oCoordinateSystem.YAxis.Max = Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh) ? -22 : -12;
            oCoordinateSystem.YAxis.SetUnits(ZALNERO.AUD.AUDCommon.Resource.textdB_HL, 1);
            oCoordinateSystem.YAxis.Logarithmic = false;
            oCoordinateSystem.YAxis.LabelFormat = "  ####  ";

            if (Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh))
                oCoordinateSystem.YAxis.AddCustomLabel(-20, "-20");

            oCoordinateSystem.YAxis.AddCustomLabel(-10, "-10");
            oCoordinateSystem.YAxis.AddCustomLabel(0, "0");
            oCoordinateSystem.YAxis.AddCustomLabel(10, "10");
            oCoordinateSystem.YAxis.AddCustomLabel(20, "20");
            oCoordinateSystem.YAxis.AddCustomLabel(30, "30");
            oCoordinateSystem.YAxis.AddCustomLabel(40, "40");
            oCoordinateSystem.YAxis.AddCustomLabel(50, "50");
            oCoordinateSystem.YAxis.AddCustomLabel(60, "60");
            oCoordinateSystem.YAxis.AddCustomLabel(70, "70");
            oCoordinateSystem.YAxis.AddCustomLabel(80, "80");
            oCoordinateSystem.YAxis.AddCustomLabel(90, "90");
            oCoordinateSystem.YAxis.AddCustomLabel(100, "100");
            oCoordinateSystem.YAxis.AddCustomLabel(110, "110");
            oCoordinateSystem.YAxis.AddCustomLabel(120, "120");

            if (Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh))
                oCoordinateSystem.YAxis.AddGridLines(LineStyle.Dot, Color.DarkGray, -20, -10, 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120);
            else
                oCoordinateSystem.YAxis.AddGridLines(LineStyle.Dot, Color.DarkGray, -10, 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120);

            if (!Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh))
            {
                oCoordinateSystem.LockAxesAspectRatio(0.30103, 20);
            }
            // DetachAll is called on the previous overlays before they are replaced by ones bound
            // to the new coordinate system.
            if (oToneOverlays != null)
            {
                oToneOverlays.DetachAll();
            }
            oToneOverlays = new AudUIControls.ToneOverlays(oChart, protocol.ToneSettings, oCoordinateSystem);

            // The classification setting is applied only outside extended-high mode; the phoneme
            // font size, phoneme and sound settings apply in both.
            if (!Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh)) //do not show the Banana area for HF test
                oToneOverlays.ShowClassificationOverlay = ElementSettings.ShowClassificationAreas;
            oToneOverlays.SetPhonemesFontSizeForPrint(ElementSettings.PhonemesFontSize);
            oToneOverlays.ShowPhonemesOverlay = ElementSettings.ShowPhonemes;
            oToneOverlays.ShowSoundOverlay = ElementSettings.ShowSoundExamples;

            // Speech Banana
            if (CurveBananaShading != null)
            {
                // The previous banana curve is taken off the chart on every call, so it does not
                // remain once the setting or mode changes.
                oChart.RemoveCurve(CurveBananaShading);
                CurveBananaShading = null;
            }
            if (!Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh))
            {
                // GetSpeechBananaTop returns null when the banana is switched off, so no curve is
                // created then.
                if (GetSpeechBananaTop() != null)
                {
                    // Top and bottom boundaries are interpolated and stored as the two edges of
                    // one filled curve.
                    var interpolateCurveTop = new InterpolationSpeechBanana(GetSpeechBananaTop());
                    var interpolateCurveDown = new InterpolationSpeechBanana(GetSpeechBananaBottom());
                    CurveBananaShading = oChart.NewCurve<FilledCurve>();
                    CurveBananaShading.CoordinateSystem = oCoordinateSystem;
                    CurveBananaShading.DataList = interpolateCurveTop.Curve;
                    CurveBananaShading.DataList2 = interpolateCurveDown.Curve;
                    // Fill colour follows the ear: light red for right, light blue for left, light
                    // grey otherwise, each at alpha 80 of 255.
                    if (ElementSettings.EarSide == EarSide.Right)
                    {
                        CurveBananaShading.Color = Color.FromArgb(80, Colors.LightRed);
                        CurveBananaShading.Color2 = Color.FromArgb(80, Colors.LightRed);
                    }
                    else if (ElementSettings.EarSide == EarSide.Left)
                    {
                        CurveBananaShading.Color = Color.FromArgb(80, Colors.LightBlue);
                        CurveBananaShading.Color2 = Color.FromArgb(80, Colors.LightBlue);
                    }
                    else
                    {
                        CurveBananaShading.Color = Color.FromArgb(80, Color.LightGray);
                        CurveBananaShading.Color2 = Color.FromArgb(80, Color.LightGray);
                    }
                    // Layer -3 places the banana above the white-out area added at layer -5.
                    oChart.AddCurve(-3, CurveBananaShading);
                }
            }
        }

        /// <summary>
        /// Gives the white-out area one edge along YAxis.Min and the other along YAxis.Max, each
        /// across the full X range, so the fill spans the whole plot rectangle. It reads the axis
        /// limits set by InitializeCoordinates and must run after the curve gets its coordinate
        /// system.
        /// </summary>
        private void RenderWhiteOutsideBorderArea()
        {
            (oCurveWhiteOut).DataList.Add(new XYPoint(oCoordinateSystem.XAxis.Min, oCoordinateSystem.YAxis.Min));
            (oCurveWhiteOut).DataList.Add(new XYPoint(oCoordinateSystem.XAxis.Max, oCoordinateSystem.YAxis.Min));
            oCurveWhiteOut.DataList2.Add(new XYPoint(oCoordinateSystem.XAxis.Min, oCoordinateSystem.YAxis.Max));
            oCurveWhiteOut.DataList2.Add(new XYPoint(oCoordinateSystem.XAxis.Max, oCoordinateSystem.YAxis.Max));
        }

        /// <summary>
        /// Create the base layer of the graph and its attributes.
        /// </summary>
        protected void InitializeGraph()
        {
            // The previous white-out curve is removed before a new one is made, so repeated prints
            // keep only one.
            if (oCurveWhiteOut != null)
            {
                oChart.RemoveCurve(oCurveWhiteOut);
                oCurveWhiteOut = null;
            }
            oCurveWhiteOut = oChart.NewCurve<FilledCurve>();
            oCurveWhiteOut.CoordinateSystem = oCoordinateSystem;

            RenderWhiteOutsideBorderArea();

            oCurveWhiteOut.Color2 = Color.White;
            oCurveWhiteOut.Color = Color.White;

            oChart.AddCurve(-5, oCurveWhiteOut); //before all, drawn all beyond the rectangle shape (equal to or better then infinite shape)

            // An empty header gives an ear-based title; Both joins the right and left titles with
            // " | ", and any other ear value leaves the title blank.
            if (ElementSettings.Header == string.Empty)
            {
                if (ElementSettings.EarSide == EarSide.Left)
                {
                    oChart.TitleText = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.LeftFF2;
                }
                else if (ElementSettings.EarSide == EarSide.Right)
                {
                    oChart.TitleText = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.RightFF1;
                }
                else if (ElementSettings.EarSide == (EarSide.Both))
                {
                    oChart.TitleText = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.RightFF1 + " | " + ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.LeftFF2;
                }
                else
                {
                    oChart.TitleText = "";
                }
            }
            else
            {
                oChart.TitleText = ElementSettings.Header;
            }

            // Table visibility is refreshed here so Resize in the print paths works from current
            // settings.
            configureMaskingTableControlsState();
        }

        /// <summary>
        /// Returns null when the banana is off; otherwise the protocol's top boundary when set,
        /// else the built-in default.
        /// </summary>
        private IList<XYPoint> GetSpeechBananaTop()
        {
            Protocol protocol = audProtocol ?? new Protocol();

            if (!ElementSettings.ShowSpeechBanana)
            {
                return null;
            }
            if (protocol.ToneSettings.SpeechBananaData != null && protocol.ToneSettings.SpeechBananaData.GetSpeechBananaValuesTop!=null)
            {
                return protocol.ToneSettings.SpeechBananaData.GetSpeechBananaValuesTop;
            }
            return SpeechBananaSetup.GetSpeechBananaValuesTopDefault();
        }
        /// <summary>
        /// Same rule as GetSpeechBananaTop, for the bottom boundary.
        /// </summary>
        private IList<XYPoint> GetSpeechBananaBottom()
        {
            Protocol protocol = audProtocol ?? new Protocol();

            if (!ElementSettings.ShowSpeechBanana)
            {
                return null;
            }
            if (protocol.ToneSettings.SpeechBananaData != null && protocol.ToneSettings.SpeechBananaData.GetSpeechBananaValuesBottom!=null)
            {
                return protocol.ToneSettings.SpeechBananaData.GetSpeechBananaValuesBottom;
            }
            return SpeechBananaSetup.GetSpeechBananaValuesBottomDefault();
        }

        /// <summary>
        /// Scales the limits outward by a factor and its reciprocal, truncating: normal mode uses
        /// 0.88 and 1/0.88 (125 becomes 110, 8000 becomes 9090), extended-high mode 0.975 and
        /// 1/0.975 (8000 becomes 7800, 20000 becomes 20512).
        /// </summary>
        private void AdjustXAxisMinToMax(ref int xaxisMin, ref int xaxisMax)
        {
            //Change x - axis Max | Min depending if ExtendedHigh mode testing
            int oldMin = xaxisMin;
            int oldMax = xaxisMax;
            if (Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh))
            {
                xaxisMin = (int)(oldMin * 0.975);
                xaxisMax = (int)(oldMax * 1.0256410256410258);
            }
            else
            {
                xaxisMin = (int)(oldMin * 0.88); //110
                xaxisMax = (int)(oldMax * 1.1363636363636365);
            }
        }

        /// <summary>
        /// Method to render the axis lines. The area must be rendered before this is called.
        /// </summary>
        /// <param name="aGraphics">The render surface of the graph.</param>
        private void RenderAxisLines(Graphics aGraphics)
        {
            // Nothing is drawn without a graphics surface, a chart or a first coordinate system.
            if (aGraphics == null || oChart == null || oChart.CoordinateSystems[0] == null)
            {
                return;
            }
            CoordinateSystem oCoordinateSystem = oChart.CoordinateSystems[0];
            // Only two edges are drawn, the one at YAxis.Max and the one at XAxis.Max; their three
            // corner points come from the first coordinate system.
            Point upperLeft = oCoordinateSystem.ToScreen(new XYPoint(oCoordinateSystem.XAxis.Min, oCoordinateSystem.YAxis.Max));
            Point upperRight = oCoordinateSystem.ToScreen(new XYPoint(oCoordinateSystem.XAxis.Max, oCoordinateSystem.YAxis.Max));
            Point lowerRight = oCoordinateSystem.ToScreen(new XYPoint(oCoordinateSystem.XAxis.Max, oCoordinateSystem.YAxis.Min));

            aGraphics.DrawLine(new Pen(Color.Black, 1), upperLeft, upperRight);
            aGraphics.DrawLine(new Pen(Color.Black, 1), upperRight, lowerRight);
        }

        /// <summary>
        /// Draws the CPT | MA values above the plot in the same arrangement as RenderPTA, one font
        /// height higher when the Fletcher PTA row is also shown.
        /// </summary>
        private void RenderCPTAMA(Graphics aGraphics)
        {
            CoordinateSystem oCoordinateSystem = oChart.CoordinateSystems[0];
            // Skipped when the widened axis starts below 100; a first frequency of 125 gives 110,
            // so the text is drawn.
            if (oCoordinateSystem.XAxis.Min < 100.0)
            {
                return; //not for high frequency test displiay
            }
            // The right-ear value goes into stringLeft and the left-ear value into stringRight; a
            // missing value shows the label alone. Values are rounded to whole numbers, e.g. 23.6
            // prints as 24.
            string stringLeft = numRightCPTAMA != double.MinValue
                                    ? string.Format("CPT | MA: {0}", Math.Round(numRightCPTAMA, 0))
                                    : "CPT | MA;";
            string stringRight = numLeftCPTAMA != double.MinValue
                                     ? string.Format("CPT | MA: {0}", Math.Round(numLeftCPTAMA, 0))
                                     : "CPT | MA;";

            var printFont = new Font("Arial", 12f, GraphicsUnit.Pixel);
            var stringFormat = new StringFormat(StringFormat.GenericTypographic);
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            stringFormat.FormatFlags &= ~StringFormatFlags.NoClip;
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            // Anchors sit one dB inside the YAxis.Max edge, at the left and right ends of the
            // plot.
            Point upperLeft = oCoordinateSystem.ToScreen(new XYPoint(oCoordinateSystem.XAxis.Min, oCoordinateSystem.YAxis.Max - 1));
            Point upperRight = oCoordinateSystem.ToScreen(new XYPoint(oCoordinateSystem.XAxis.Max, oCoordinateSystem.YAxis.Max - 1));

            SizeF rightSize = aGraphics.MeasureString(stringRight, printFont);
            // With Fletcher display on, or with no protocol, the row is raised two font heights so
            // it clears the PTA row; otherwise one. The +2 moves it back down two pixels.
            if (audProtocol != null && !audProtocol.ToneSettings.ShowFletcherIndexOnAudiogram)
            {
                upperLeft.Offset(0, -(int)printFont.GetHeight() + 2);
            }
            else
            {
                upperLeft.Offset(0, -(int)(printFont.GetHeight() * 2) + 2);
            }

            SizeF leftSize = aGraphics.MeasureString(stringLeft, printFont);
            if (audProtocol != null && !audProtocol.ToneSettings.ShowFletcherIndexOnAudiogram)
            {
                // The right anchor moves left by the text width so that text ends at the plot's
                // right end.
                upperRight.Offset(-(int)rightSize.Width, -(int)printFont.GetHeight() + 2);
            }
            else
            {
                upperRight.Offset(-(int)rightSize.Width, -(int)(printFont.GetHeight() * 2) + 2);
            }
            // Both ears: the right-ear text in red at the left end and the left-ear text in blue
            // at the right end. A single ear draws only its own value. Both rectangles use the
            // right anchor's Y, which matches the left one.
            if (ElementSettings.EarSide == EarSide.Both)
            {
                stringFormat.Alignment = StringAlignment.Near;
                aGraphics.DrawString(stringRight, printFont, Brushes.Blue,
                    new Rectangle(upperRight.X, upperRight.Y, (int)rightSize.Width, 20), stringFormat);
                stringFormat.Alignment = StringAlignment.Far;
                aGraphics.DrawString(stringLeft, printFont, Brushes.Red,
                    new Rectangle(upperLeft.X, upperRight.Y, (int)leftSize.Width, 20), stringFormat);
            }
            else if (ElementSettings.EarSide == EarSide.Left)
            {
                stringFormat.Alignment = StringAlignment.Near;
                aGraphics.DrawString(stringRight, printFont, Brushes.Blue,
                    new Rectangle(upperRight.X, upperRight.Y, (int)rightSize.Width, 20), stringFormat);
            }
            else if (ElementSettings.EarSide == EarSide.Right)
            {
                stringFormat.Alignment = StringAlignment.Far;
                aGraphics.DrawString(stringLeft, printFont, Brushes.Red,
                    new Rectangle(upperLeft.X, upperRight.Y, (int)leftSize.Width, 20), stringFormat);
            }
        }

        /// <summary>
        /// Draws the Fletcher PTA values one font height above the plot's top edge, below any CPT |
        /// MA row.
        /// </summary>
        private void RenderPTA(Graphics aGraphics)
        {
            CoordinateSystem oCoordinateSystem = oChart.CoordinateSystems[0];
            if (oCoordinateSystem.XAxis.Min < 100.0)
            {
                return; //not for high frequency test displiay
            }
            // As in RenderCPTAMA, stringLeft holds the right-ear value and stringRight the
            // left-ear value; a missing value prints "PTA;" alone.
            string stringLeft = numRightPTA != double.MinValue
                                    ? string.Format("PTA: {0}", Math.Round(numRightPTA, 0))
                                    : "PTA;";
            string stringRight = numLeftPTA != double.MinValue
                                     ? string.Format("PTA: {0}", Math.Round(numLeftPTA, 0))
                                     : "PTA;";

            var printFont = new Font("Arial", 12f, GraphicsUnit.Pixel);
            var stringFormat = new StringFormat(StringFormat.GenericTypographic);
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            stringFormat.FormatFlags &= ~StringFormatFlags.NoClip;
            stringFormat.LineAlignment = StringAlignment.Center;

            Point upperLeft = oCoordinateSystem.ToScreen(new XYPoint(oCoordinateSystem.XAxis.Min, oCoordinateSystem.YAxis.Max - 1));
            Point upperRight = oCoordinateSystem.ToScreen(new XYPoint(oCoordinateSystem.XAxis.Max, oCoordinateSystem.YAxis.Max - 1));

            SizeF leftSize = aGraphics.MeasureString(stringLeft, printFont);
            upperLeft.Offset(0, -(int)printFont.GetHeight());

            SizeF rightSize = aGraphics.MeasureString(stringRight, printFont);
            upperRight.Offset(-(int)rightSize.Width, -(int)printFont.GetHeight());
            // Same ear placement as RenderCPTAMA: Both draws right-ear red at the left and
            // left-ear blue at the right, a single ear only its own text.
            if (ElementSettings.EarSide == EarSide.Both)
            {
                stringFormat.Alignment = StringAlignment.Near;
                aGraphics.DrawString(stringRight, printFont, Brushes.Blue,
                    new Rectangle(upperRight.X, upperRight.Y, (int)rightSize.Width, 20), stringFormat);
                stringFormat.Alignment = StringAlignment.Far;
                aGraphics.DrawString(stringLeft, printFont, Brushes.Red,
                    new Rectangle(upperLeft.X, upperRight.Y, (int)leftSize.Width, 20), stringFormat);
            }
            else if (ElementSettings.EarSide == EarSide.Left)
            {
                stringFormat.Alignment = StringAlignment.Near;
                aGraphics.DrawString(stringRight, printFont, Brushes.Blue,
                    new Rectangle(upperRight.X, upperRight.Y, (int)rightSize.Width, 20), stringFormat);
            }
            else if (ElementSettings.EarSide == EarSide.Right)
            {
                stringFormat.Alignment = StringAlignment.Far;
                aGraphics.DrawString(stringLeft, printFont, Brushes.Red,
                    new Rectangle(upperLeft.X, upperRight.Y, (int)leftSize.Width, 20), stringFormat);
            }
        }

        /// <summary>
        /// Returns double.MinValue when a protocol exists with Fletcher display off; otherwise,
        /// also when audProtocol is null, it hands the session's own Fletcher frequencies to its
        /// tone data set first so GetPTAValue uses them.
        /// </summary>
        public double GetPTAFletcherIndex(Session data, EarSide earSide)
        {
            if (audProtocol != null && !audProtocol.ToneSettings.ShowFletcherIndexOnAudiogram)
            {
                return double.MinValue;
            }
            data.TestDataSet.ToneDataSet.SetFletcherFrequencies = data.Protocol.ToneSettings.FletcherFrequencies;
            return data.TestDataSet.ToneDataSet.GetPTAValue(earSide);
        }

        public double GetCPTAMAIndex(Session data, EarSide earSide)
        {
            // Unlike the Fletcher path, no value is computed when there is no protocol.
            if (audProtocol != null && audProtocol.ToneSettings.ShowCPTAMAindexOnAudiogram)
            {
                return data.TestDataSet.ToneDataSet.GetCPTValue(earSide);
            }
            return double.MinValue;
        }

        /// <summary>
        /// Derives table and header visibility, the masking kinds shown, the frequency range and
        /// the data from ElementSettings and the first session. A table shows only when
        /// ShowMaskingTable is on and its ear is selected or EarSide is Both.
        /// </summary>
        private void configureMaskingTableControlsState()
        {
            this.ctlMaskingTableRight.Visible = this.ctlHeaderRight.Visible =
                ElementSettings.ShowMaskingTable &&
                    ((ElementSettings.EarSide == EarSide.Right) || (ElementSettings.EarSide == EarSide.Both));
            this.ctlMaskingTableLeft.Visible = this.ctlHeaderLeft.Visible =
                ElementSettings.ShowMaskingTable &&
                    ((ElementSettings.EarSide == EarSide.Left) || (ElementSettings.EarSide == EarSide.Both));
            // Masking kinds are combined with OR; AC and FF checked gives Masking.AC | Masking.FF,
            // none checked gives Masking.None.
            ctlMaskingTableRight.ShownMasking = ctlMaskingTableLeft.ShownMasking =
                (ElementSettings.ShowACMaskingTable ? Masking.AC : Masking.None)
                    | (ElementSettings.ShowBCMaskingTable ? Masking.BC : Masking.None)
                        | (ElementSettings.ShowFFMaskingTable ? Masking.FF : Masking.None)
                            | (ElementSettings.ShowIPMaskingTable ? Masking.IP : Masking.None);
            bool extendedHigh = Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExendtedHigh);
            bool extendedLow = Convert.ToBoolean(this.ElementSettings.TestTypes & AUDTestType.ExtendedLow);
            // ExtendedLow is tested first, so it wins when both extended flags are set.
            if (extendedLow)
            {
                ctlMaskingTableRight.FrequencyViewState = ctlMaskingTableLeft.FrequencyViewState = FrequencyViewState.ExtendedLow;
            }
            else if (extendedHigh)
            {
                ctlMaskingTableRight.FrequencyViewState = ctlMaskingTableLeft.FrequencyViewState = FrequencyViewState.ExtendedHigh;
            }
            else
            {
                ctlMaskingTableRight.FrequencyViewState = ctlMaskingTableLeft.FrequencyViewState = FrequencyViewState.Normal;
            }
            ctlMaskingTableLeft.EarSide = EarSide.Left;
            ctlMaskingTableRight.EarSide = EarSide.Right;
            // Only the first session's tone data fills the tables; with no sessions they keep
            // whatever data they had.
            if (SessionDataList.Count > 0)
            {
                ctlMaskingTableRight.ToneDataSet = ctlMaskingTableLeft.ToneDataSet = SessionDataList[0].TestDataSet.ToneDataSet;
            }
        }

        /// <summary>
        /// Lays out chart, headers and tables top to bottom within the current Size. The chart
        /// height is what remains after a 20-pixel bottom margin and each visible table with its
        /// header. Example: a 495 x 454 element, both tables 119 high and headers 20 high gives 434
        /// - 2 x 139 = 156, so the chart becomes 495 x 156 at y 10, then right header, right table,
        /// left header, left table.
        /// </summary>
        private void Resize()
        {
            ctlHeaderRight.Width = ctlHeaderLeft.Width = this.Width;
            int panelCenterX = this.Location.X + this.Width / 2;
            int chartX = panelCenterX - this.oChart.Width / 2;
            int yPos = this.Height - 20;
            if (ctlMaskingTableRight.Visible)
            {
                yPos -= ctlMaskingTableRight.Height + this.ctlHeaderRight.Height;
            }
            if (ctlMaskingTableLeft.Visible)
            {
                yPos -= ctlMaskingTableLeft.Height + this.ctlHeaderLeft.Height;
            }
            // Math.Min keeps the chart no taller than it is wide.
            oChart.Size = new Size(this.Width, Math.Min(this.Width, yPos));
            this.ctlMaskingTableRight.Width = Width;
            this.ctlMaskingTableLeft.Width = Width;
            this.oChart.Location = new Point(chartX, 10);
            yPos = oChart.Location.Y + oChart.Height;
            // The right table is placed before the left one when both are shown; each header's
            // text is set as its table is placed.
            if (ctlMaskingTableRight.Visible)
            {
                ctlHeaderRight.Location = new Point(0, yPos);
                yPos += ctlHeaderRight.Height;
                this.ctlMaskingTableRight.Location = new Point(panelCenterX - this.ctlMaskingTableRight.Width / 2, yPos);
                yPos = this.ctlMaskingTableRight.Location.Y + this.ctlMaskingTableRight.Height;
                ctlHeaderRight.Text = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textMaskingTableHeaderRight;
            }
            if (ctlMaskingTableLeft.Visible)
            {
                ctlHeaderLeft.Location = new Point(0, yPos);
                yPos += ctlHeaderLeft.Height;
                this.ctlMaskingTableLeft.Location = new Point(panelCenterX - this.ctlMaskingTableLeft.Width / 2, yPos);
                ctlHeaderLeft.Text = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textMaskingTableHeaderLeft;
            }
        }

        /// <summary>
        /// Paints each visible header label as text at its layout position offset by the element's
        /// Location and by the print bounds, using the size, font, alignment and colour set by
        /// InitializeComponent and Resize.
        /// </summary>
        private void RenderLabels(Graphics aGraphics, Rectangle aBounds)
        {
            List<ZenveNo.UI.Label> headerLabels = new List<ZenveNo.UI.Label>() { ctlHeaderRight, ctlHeaderLeft };
            foreach (ZenveNo.UI.Label label in headerLabels)
            {
                if (label.Visible)
                {
                    Point location = label.Location;
                    if (!label.Font.Bold)
                    {
                        location.Offset(0, 0);
                    }
                    location.Offset(this.Location);
                    location.Offset(aBounds.Location);
                    ZenveNo.UI.Shapes.DrawText(aGraphics, new Rectangle(location, label.Size),
                                              label.Text, label.Font, label.TextAlign, label.ForeColor, HotkeyPrefix.None, true);
                }
            }
        }

        /// <summary>
        /// Override of base Paint method to perform graphics operations (e.g. white out background, draw markers, draw text
        /// </summary>
        /// <param name="content"></param>
        /// <param name="rect"></param>
        protected void Print(Graphics content, Rectangle rect)
        {
            // Curves are created on each print; the earlier ones are taken off the chart and the
            // lists cleared first so repeated prints do not add to them.
            foreach (var data in toneUILogics)
            {
                data.ClearAll();
            }
            foreach (var data in weberUILogics)
            {
                data.ResetMarkers();
            }
            toneUILogics.Clear();
            weberUILogics.Clear();
            // Curves are built with the print surface's horizontal DPI.
            CreateToneCurves((int)content.DpiX);
            // Size must be set before Resize, which lays out from it; curves are activated only
            // after the chart has its final size.
            Size = new System.Drawing.Size(rect.Width, rect.Height);
            Resize();
            ActivateAllCurves();
            // The chart area starts at the print rectangle's corner and takes the chart's client
            // size from Resize.
            Rectangle oRectAudGraph = new Rectangle(rect.X, rect.Y,
                                                    oChart.ClientRectangle.Width, oChart.ClientRectangle.Height);
            oChart.RenderForPrint(content, oRectAudGraph);
            //workaround for bug in aAudGraph.RenderForPrint(): must draw chart twice + render markers needs to be synced properly
            oChart.RenderForPrint(content, oRectAudGraph);
            // The chart's label positions, shifted by rect.X, are passed to both tables through
            // updateLablePositions before they render.
            Dictionary<int, int> newPositions = oChart.GetNewPositions(rect.X);
            ctlMaskingTableRight.updateLablePositions(newPositions);
            ctlMaskingTableLeft.updateLablePositions(newPositions);

            // The left table renders before the right; each gets the whole print rectangle.
            if (this.ctlMaskingTableLeft.Visible)
            {
                ctlMaskingTableLeft.Render(content, rect);
            }

            if (this.ctlMaskingTableRight.Visible)
            {
                ctlMaskingTableRight.Render(content, rect);
            }

            // Each index text needs a protocol that enables it; with no protocol neither is drawn.
            if (audProtocol != null && audProtocol.ToneSettings.ShowFletcherIndexOnAudiogram)
            {
                RenderPTA(content);
            }
            if (audProtocol != null && audProtocol.ToneSettings.ShowCPTAMAindexOnAudiogram)
            {
                RenderCPTAMA(content);
            }

            RenderLabels(content, rect);

            // Axis lines come last so they lie over the chart content.
            RenderAxisLines(content);
        }

        /// <summary>
        /// Renders the chart as it stands, without clearing or rebuilding curves, into its own
        /// client rectangle instead of one offset by rect. Resize runs before Size is assigned, so
        /// the layout uses the size left by the previous call.
        /// </summary>
        private void PrintDesignMode(Graphics content, System.Drawing.Rectangle rect)
        {
            Resize();
            Size = new System.Drawing.Size(rect.Width, rect.Height);
            oChart.RenderForPrint(content, oChart.ClientRectangle);
            // Positions are taken without an X offset here, unlike the normal print path.
            var newPositions = oChart.GetNewPositions();
            ctlMaskingTableRight.updateLablePositions(newPositions);
            ctlMaskingTableLeft.updateLablePositions(newPositions);

            if (this.ctlMaskingTableLeft.Visible)
                ctlMaskingTableLeft.Render(content, rect);

            if (this.ctlMaskingTableRight.Visible)
                ctlMaskingTableRight.Render(content, rect);

            if (audProtocol != null && audProtocol.ToneSettings.ShowFletcherIndexOnAudiogram)
            {
                RenderPTA(content);
            }
            if (audProtocol != null && audProtocol.ToneSettings.ShowCPTAMAindexOnAudiogram)
            {
                RenderCPTAMA(content);
            }

            RenderLabels(content, rect);

            RenderAxisLines(content);
        }

        /// <summary>
        /// Method to process the sessions and create the audiogram data and the masking table data.
        /// </summary>
        /// <param name="session">All sessions to render onto audiogram</param>
        protected void PopulateTestData(IEnumerable<Session> session)
        {
            // A null sequence leaves TestDataListX and the index values unchanged.
            if (session == null)
            {
                return;
            }
            // The list is cleared first so repeated calls replace the data instead of adding to
            // it.
            TestDataListX.Clear();
            // GetMostRecent picks the main session; every other session is added first with the
            // main flag false, and the main one last with it true.
            var sortedSession = GetMostRecent(session);
            Trace.WriteLine("TODO M4: PrintUIAudiogram.oHomogeneous Bugs");
            bool toneIsMainDataSet;
            foreach (Session ses in session)
            {
                toneIsMainDataSet = ReferenceEquals(sortedSession, ses);
                if (!toneIsMainDataSet)
                    RenderMultipleEarSessions(ses, toneIsMainDataSet);
            }
            RenderMultipleEarSessions(sortedSession, true);
            // All four indexes come only from the main session.
            numRightPTA = GetPTAFletcherIndex(sortedSession, EarSide.Right);
            numLeftPTA = GetPTAFletcherIndex(sortedSession, EarSide.Left);
            numRightCPTAMA = GetCPTAMAIndex(sortedSession, EarSide.Right);
            numLeftCPTAMA = GetCPTAMAIndex(sortedSession, EarSide.Left);
        }

        /// <summary>
        /// Adds a session's tone and Weber entries that match the selected ear: with EarSide Both
        /// every entry is taken, otherwise entries for that ear or recorded for both ears. A null
        /// session adds nothing.
        /// </summary>
        private void RenderMultipleEarSessions(Session ses, bool toneIsMainDataSet)
        {
            if (ses == null) return;
            foreach (ToneData tonedata in ses.TestDataSet.ToneDataSet)
            {
                if (ElementSettings.EarSide == EarSide.Both)
                    TestDataListX.Add(tonedata, toneIsMainDataSet);
                else if (ElementSettings.EarSide == tonedata.Earside || tonedata.Earside == EarSide.Both)
                    TestDataListX.Add(tonedata, toneIsMainDataSet);
            }

            foreach (var weberData in ses.TestDataSet.WeberDataSet)
            {
                if (ElementSettings.EarSide == EarSide.Both)
                    TestDataListX.Add(weberData, toneIsMainDataSet);
                else if (ElementSettings.EarSide == weberData.Earside || weberData.Earside == EarSide.Both)
                    TestDataListX.Add(weberData, toneIsMainDataSet);
            }
        }
        #endregion
    }
}

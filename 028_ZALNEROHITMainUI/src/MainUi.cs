using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.ModuleControlInterface.Auxiliary;
using ZenveNo.UI;
using ZenveNo.ModuleControlInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsUI;
using ZALNERO.HIT.TestUI;
using ZenveNo.Logic.Tools;
using MenuStrip = System.Windows.Forms.MenuStrip;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

namespace ZALNERO.HIT.MainUI
{
    /// <summary>
    /// The control used to display the main user interface for HIT.  This is the 'Main' menu, and it displays the visualization, as well as offers control to go any of the other dialogs that are part of the HIT package
    /// </summary>
    public partial class MainUi : GradientUserControl, IModuleUi
    {
        #region private member variables

        // state variables
        private int retryCount;
        private bool isBusy;
        private bool autoRunActive;
        private bool isClosing;

        // results lists
        private TestList testList;

        // testlogics
        private TestLogic activeTestLogic;

        private TestLogic previousTestLogic;

        // MainLogic
        private MainLogic.MainLogic mainLogic;

        // WarningDialog
        private WarningDialog warningDialog;

        // Other
        private bool isLoaded;
        private LanguageSupport languageSupport = new LanguageSupport();

        private bool isPrintPending;
        private bool isFirstShow = true;
        private DateTime lastUpdateTime;
        private DateTime lastRefreshTime;
        private ZALNERO.HIT.TestUI.TestInformations testInformations;
        private bool isIconsLoaded;
        private bool isUpdatingLayout;
        private ISuiteUi suiteUi;
        private bool isDisposed;

        #endregion

        #region controls

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.TableLayoutPanel mainLayoutPanel;
        private ZenveNo.UI.MenuGroupBox leftMenuGroup;
        private ZenveNo.UI.TableLayoutPanel buttonLayoutPanel;
        private ZenveNo.UI.StartButton startButton;
        private ZenveNo.UI.Panel leftPanel;
        private ZenveNo.UI.Panel rightPanel;
        private ZenveNo.UI.RoundButton combinedScreenButton;
        private ZenveNo.UI.RoundButton singleFrequencyButton;
        private ZenveNo.UI.RoundButton lightningButton;
        private ZenveNo.UI.RoundButton earSideButton;
        private ZenveNo.UI.Panel sessionPanel;
        private ZenveNo.UI.MenuGroupBox runMenuGroup;
        private ZenveNo.UI.Panel menuPanel;
        private ZenveNo.UI.Panel contentPanel;
        private ZenveNo.UI.MenuGroupBox protocolMenuGroup;
        private ZenveNo.UI.FlowUpPanel flowPanel;
        private ZenveNo.UI.ScrollPanel testScrollPanel;
        private ZenveNo.UI.Panel graphPanel;
        private ZenveNo.UI.ContentFrame contentFrame;
        private ProtocolList protocolList;
        private ZenveNo.UI.MenuGroupBox lockMenuGroup;
        private ZenveNo.UI.CheckBox lockCheckBox;
        private ZenveNo.UI.IconButton newSessionButton;
        private ZenveNo.UI.Panel toolbarPanel;
        private ZenveNo.UI.TableLayoutPanel sessionLayoutPanel;
        private SessionList sessionList;
        private ZenveNo.UI.CheckBox singleFrequencyCheckBox;
        private ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.MenuGroupBox actionMenuGroup;
        private ZenveNo.UI.IconButton saveButton;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem sessionMenuItem;
        private ToolStripMenuItem settingsMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem testMenuItem;
        private ToolStripMenuItem protocolMenuItem;
        private ToolStripMenuItem languageMenuItem;
        private ToolStripMenuItem stimulusMenuItem;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem calibrationMenuItem;
        private ToolStripMenuItem reportMenuItem;
        private ToolStripMenuItem toolsMenuItem;
        private ToolStripMenuItem updateMenuItem;
        private ToolStripMenuItem dataMenuItem;
        private ToolStripMenuItem printMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private ZenveNo.UI.IconButton printButton;
        private ZenveNo.UI.IconButton exitButton;
        private ZenveNo.UI.IconButton helpButton;
        private ZALNERO.HIT.SettingsUI.StimulusList stimulusList;
        private ZenveNo.UI.IconButton documentButton;
        private ZALNERO.HIT.TestUI.ContentArea contentArea;
        private ZenveNo.UI.CheckBox levelLabelCheckBox;
        private ZenveNo.UI.CheckBox frequencyCheckBox;
        private ZenveNo.UI.CheckBox responseCheckBox;
        private ZenveNo.UI.CheckBox gainCheckBox;
        private ZenveNo.UI.CheckBox additionalCheckBox;
        private ZenveNo.UI.IconButton setupButton;
        private ZenveNo.UI.Panel statusPanel;
        private ZenveNo.UI.ProgressIndicator progressIndicator;
        private ZALNERO.HIT.TestUI.ResponseGainInputOutput responseGainPanel;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem windowMenuItem;
        private ToolStripMenuItem logMenuItem;
        private ToolStripMenuItem diagnosticsMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ZenveNo.UI.MenuGroupBox remoteMenuGroup;
        private ZenveNo.UI.Label statusLabel;
        private ZenveNo.UI.Slider levelSlider;
        private ZenveNo.UI.CheckBox autoRunCheckBox;
        private ZenveNo.UI.Slider gainSlider;
        private ZenveNo.UI.CheckBox gainModeCheckBox;
        private ZenveNo.UI.Label gainLabel;
        private ZenveNo.UI.IconButton leftArrowButton;
        private ToolStripMenuItem supportMenuItem;
        private ToolStripMenuItem licenseMenuItem;
        private ZenveNo.UI.MenuStripExtender menuStripExtender;

        #endregion

        #region public methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="moduleLogic">The main logic for HIT.</param>
        /// <param name="suiteUi">The connection to the suite ui.</param>
        public MainUi(IModule moduleLogic, ISuiteUi suiteUi)
        {
            // Init member variables
            mainLogic = (MainLogic.MainLogic) moduleLogic;
            this.suiteUi = suiteUi;

            #region Setting the delegates

            // Session logic
            mainLogic.MinimizeWindowRequested += MinimizeWindow;
            mainLogic.MaximizeWindowRequested += MaximizeWindow;
            mainLogic.SuiteLogic.SessionsChanged += OnSessionsChanged;

            #endregion

            // Sessions are initialized before the controls are created and before the session and
            // protocol lists are populated below.
            mainLogic.SessionLogic.InitializeSessions();

            //// initialize UI elements
            InitializeComponent();
            InitializeTestControls();
            InitializeControlStates();

            progressIndicator.Visible = false;

            // The lists are populated only after InitializeComponent, because that call creates
            // them.
            sessionList.PopulateList();
            protocolList.PopulateList();

            //// Setting the delegates
            #region Setting the delegates

            // from MainLogic
            mainLogic.NewProtocolSelectedEvent += OnNewProtocolSelected;
            mainLogic.ProtocolChangedEvent += OnProtocolChanged;

            //// from SessionLogic
            mainLogic.SessionLogic.SelectedSessionChangedEvent += OnSelectedSessionChanged;
            mainLogic.SessionLogic.TestRunningStateEvent += OnTestRunningStateChanged;
            mainLogic.SessionLogic.CombinedScreenStateEvent += UpdateCombinedScreenImage;
            mainLogic.SessionLogic.CurrentTestLogicEvent += OnCurrentTestLogicChanged;
            mainLogic.EarSideChangedEvent += OnEarSideChanged;
            mainLogic.SessionLogic.ShowInstructionEvent += ShowTestInstruction;

            #endregion

            // InitializeGraphs creates testInformations, which is assigned to the content area
            // further down, so it has to run first.
            InitializeGraphs();
            SetButtonImages();
            UpdateEarSideButtons();
            InitializeTestList();
            InitializeSessionPanel();

            // Layout is suspended while both panels are added to the content frame, so the frame
            // is laid out once on ResumeLayout.
            SuspendLayout();
            contentArea.TestInformationControl = testInformations;
            contentArea.ChangeViewMode(false);

            // Both panels share the content frame. The response gain panel starts hidden in
            // InitializeGraphs, so the content area is the one shown first.
            contentFrame.Controls.Add(responseGainPanel);
            contentFrame.Controls.Add(contentArea);

            ResumeLayout();

            testList.InitializeControl();

            // The ear side is set only after the ear side handler is subscribed and the controls
            // exist, so its change notification can update the UI.
            mainLogic.CurrentEarSide = EarSide.Left;

            mainLogic.CurrentEarSide = EarSide.Left;

            IPasswordProtection passwordProtectService = suiteUi.GetInterface<IPasswordProtection>();
            passwordProtectService.LockedChanged += OnLockedChanged;
            // The handler is called once with the current lock state, so the initial state is
            // applied without waiting for the first LockedChanged event.
            OnLockedChanged(passwordProtectService.Locked);

            this.BringToFront();
            this.Show();

            this.mainLogic.ActivatedChanged += OnActivatedChanged;
            // The handler is called once with the current activation state, so the keyboard
            // handlers are registered if the module is already active.
            this.OnActivatedChanged(this.mainLogic.Activated);

            // The menu states are computed last, once the session, ear side and test list are set
            // up, because each one reads that state.
            UpdateRunMenuState();
            UpdateProtocolMenuState();
            UpdateActionMenuState();
            
            // Under remote control the remote group is hidden and the whole menu strip is
            // disabled, which is stricter than the per-menu checks above.
            if(mainLogic.RemoteControlEnabled)
            {
                remoteMenuGroup.Visible = false;
                menuStrip.Enabled = false;
            }

            this.mainLogic.PrintRequested += OnPrintRequested;

            // Subscribe to the changed event in suiteSetting
            ((IA.SuiteCommon.SuiteLogic.SuiteLogic)this.mainLogic.SuiteLogic).SuiteSetting.PropertyChanged += this.OnSuiteSettingChanged;

            // Sync Print button image
            this.UpdatePrintButtonImage();
        }

        private void OnSuiteSettingChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the print-to-file settings affects this control, so every other
            // property change is ignored.
            if (e.PropertyName == ZenveNo.PrintWizard.Data.Tags.PRINTTOFILESETTINGS_TAG)
            {
                this.UpdatePrintButtonImage();
            }
        }

        /// <summary>
        /// Sync Print button image
        /// </summary>
        private void UpdatePrintButtonImage()
        {
            // Printer icon in Main (common/mandatory) toolbar requires to be updated.
            // While printing to file is enabled, the button shows the icon of the print to file settings,
            // otherwise it shows the standard print icon.

            var printSettings = ((IA.SuiteCommon.SuiteLogic.SuiteLogic)this.mainLogic.SuiteLogic).SuiteSetting.PrintToFileSettings;

            if (printSettings.Enabled)
            {
                this.printButton.Image = printSettings.PrintIcon;
            }
            else
            {
                this.printButton.Image = ZenveNo.UI.Properties.Resources.Print_24x24;
            }            
        }

        private void OnPrintRequested(PrintMode printMode, string printTemplateID)
        {
            // The request can arrive on a non-UI thread. BeginInvoke queues the same call on the
            // UI thread and returns without waiting for the print.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => this.OnPrintRequested(printMode, printTemplateID)));
                return;
            }
            // The print is started from the UI thread.
            this.mainLogic.SuiteLogic.Print(printMode, printTemplateID);
        }

        /// <summary>
        /// Controls the enabled status of the action menu.
        /// The action menu is enabled, if
        ///  there is an actual session,
        ///  the current test logic is not testing,
        ///  the current ear side is not set to both,
        ///  there is no connection to the remote control objective
        /// </summary>
        private void UpdateActionMenuState()
        {
            // The flag starts true, and each check can only clear it, so every condition must hold
            // for the menu to be enabled.
            bool enabled = true;

            if (mainLogic.RemoteControlEnabled)
            {
                enabled = false;
            }

            // SelectedSession is dereferenced without a null check, so a selected session must
            // exist whenever these state updates run.
            if (mainLogic.SessionLogic.SelectedSession.IsActualSession == false)
            {
                enabled = false;
            }
           
            if (mainLogic.SessionLogic.GetTestRunningState() != TestRunningState.NotRunning)
            {
                enabled = false;
            }

            // Unlike the run menu, the action menu also requires a single ear side.
            if (mainLogic.CurrentEarSide == EarSide.Both)
            {
                enabled = false;
            }

            actionMenuGroup.Enabled = enabled;
        }

        /// <summary>
        /// Controls the enabled status of the run menu.
        /// The run menu is enabled, if
        ///  there is an actual session,
        ///  the current test logic is not testing,
        ///  there is no connection to the remote control objective
        /// </summary>
        private void UpdateRunMenuState()
        {
            // As with the action menu, the checks only clear the flag, so all of them must pass.
            bool enabled = true;

            if (mainLogic.RemoteControlEnabled)
            {
                enabled = false;
            }

            if (mainLogic.SessionLogic.SelectedSession.IsActualSession == false)
            {
                enabled = false;
            }

            if (mainLogic.SessionLogic.GetTestRunningState() != TestRunningState.NotRunning)
            {
                enabled = false;
            }
            
            runMenuGroup.Enabled = enabled;
        }

        /// <summary>
        /// Controls the enabled status of the protocol menu.
        /// The protocol menu is enabled, if
        ///  the current test logic is not testing,
        ///  there is no connection to the remote control objective
        /// </summary>
        private void UpdateProtocolMenuState()
        {
            // The protocol menu does not depend on the session; only remote control and a running
            // test disable it.
            bool enabled = true;

            if (mainLogic.RemoteControlEnabled)
            {
                enabled = false;
            }

            if (mainLogic.SessionLogic.GetTestRunningState() != TestRunningState.NotRunning)
            {
                enabled = false;
            }

            protocolMenuGroup.Enabled = enabled;
        }

        /// <summary>
        /// Handles a minimize request
        /// </summary>
        private void MinimizeWindow()
        {
            //Check if it is called from a different thread - if so, avoid cross thread issues.
            if (this.InvokeRequired)
            {
                // BeginInvoke is asynchronous, so the window is minimized later, on the UI thread,
                // after this call has returned.
                BeginInvoke(new MinimizeWindowRequestedDelegate(this.MinimizeWindow));
                return;
            }
            this.suiteUi.Minimize();
        }

        /// <summary>
        /// Handles a maximize request
        /// </summary>
        private void MaximizeWindow()
        {
            //Check if it is called from a different thread - if so, avoid cross thread issues.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MinimizeWindowRequestedDelegate(this.MaximizeWindow));
                return;
            }
            this.suiteUi.Maximize();
        }

        /// <summary>
        /// Event handler for an event which is emitted, when the MainUi is (de)activated.
        /// 
        /// During the activation process, the event handler stores new handler in the 
        /// IFormsKeyboardHelper interface.
        /// 
        /// During the deactivation/destruction process, the event handler removes all MainUi
        /// specific handlers.
        /// </summary>
        private void OnActivatedChanged(bool activated)
        {
            // The keyboard helper is used without a null check, so the suite must provide
            // IFormsKeyboardHelper.
            IFormsKeyboardHelper helper = this.suiteUi.GetInterface<IFormsKeyboardHelper>();

            if (activated)
            {
                // Assigning rather than adding replaces any handlers registered before.
                helper.HandleKeyDown = this.HandleKeyDown;
                helper.HandleKeyUp = this.HandleKeyUp;

                // Load the file if it exists
                this.LoadBackUpFile();

                // The backup file is loaded before the control is activated.
                this.Activate();
            }
            else
            {
                // Clearing the handlers stops key events from reaching this control while it is
                // deactivated.
                helper.HandleKeyDown = null;
                helper.HandleKeyUp = null;

                this.IsActivated = false;
            }
        }

        /// <summary>
        /// Destroys the graph
        /// </summary>
        public void DestroyGraph()
        {
            this.contentArea.DestroyGraph();
        }

        #endregion

        #region private member methods

        /// <summary>
        /// Initializes the lists, the status text and the enabled state of the controls
        /// that are not available.
        /// </summary>
        private void InitializeControlStates()
        {
            sessionList.Initialize();
            sessionList.Overlay = false;
            stimulusList.Initialize();

            leftArrowButton.Image = global::ZALNERO.HIT.MainUI.Properties.Resources.Left_18x94_Green;

            //// initialize HitStatus
            statusLabel.Text = Properties.ResourceStrings.textHitStatus;

            // Unavailable controls are disabled here. Available ones keep their designer state,
            // because this method never enables anything.
            if (!IsControlAvailable(earSideButton))
            {
                earSideButton.Enabled = false;
            }

            if (!IsControlAvailable(singleFrequencyButton))
            {
                singleFrequencyButton.Enabled = false;
            }

            if (!IsControlAvailable(combinedScreenButton))
            {
                combinedScreenButton.Enabled = false;
            }

            if (!IsControlAvailable(protocolList))
            {
                protocolList.Enabled = false;
            }

            if (!IsControlAvailable(setupButton))
            {
                setupButton.Enabled = false;
            }

            if (!IsControlAvailable(exitButton))
            {
                exitButton.Enabled = false;
            }

            if (!IsControlAvailable(saveButton))
            {
                saveButton.Enabled = false;
            }

            if (!IsControlAvailable(printButton))
            {
                printButton.Enabled = false;
            }

            if (!IsControlAvailable(stimulusList))
            {
                stimulusList.Enabled = false;
            }

            // When the session list is unavailable, the lock check box and the new-session button
            // are disabled with it.
            if (!IsControlAvailable(sessionList))
            {
                sessionList.Enabled = false;
                lockCheckBox.Enabled = false;
                newSessionButton.Enabled = false;
            }

            if (!IsControlAvailable(documentButton))
            {
                documentButton.Enabled = false;
            }

            // The frequency and level label check boxes are enabled or disabled together.
            if (!IsControlAvailable(frequencyCheckBox))
            {
                frequencyCheckBox.Enabled = false;
                levelLabelCheckBox.Enabled = false;
            }

            // The response and gain check boxes are enabled or disabled together.
            if (!IsControlAvailable(responseCheckBox))
            {
                responseCheckBox.Enabled = false;
                gainCheckBox.Enabled = false;
            }

            if (!IsControlAvailable(additionalCheckBox))
            {
                additionalCheckBox.Enabled = false;
            }

            if (!IsControlAvailable(lightningButton))
            {
                lightningButton.Enabled = false;
            }

            // Only the listed menu items depend on the menu strip's availability. The file,
            // settings and exit items, among others, are left unchanged.
            if (!IsControlAvailable(menuStrip))
            {
                sessionMenuItem.Enabled = false;
                testMenuItem.Enabled = false;
                protocolMenuItem.Enabled = false;
                languageMenuItem.Enabled = false;
                viewMenuItem.Enabled = false;
                updateMenuItem.Enabled = false;
                printMenuItem.Enabled = false;
                helpMenuItem.Enabled = false;
                logMenuItem.Enabled = false;
            }

            startButton.Text = Properties.ResourceStrings.textStart;
        }

        /// <summary>
        /// Initializes all button images.
        /// </summary>
        private void SetButtonImages()
        {
            #region Image Initialization

            printButton.Image = global::ZenveNo.UI.Properties.Resources.Print_24x24;
            setupButton.Image = global::ZenveNo.UI.Properties.Resources.Setup_24x24;
            saveButton.Image = global::ZenveNo.UI.Properties.Resources.Save_24x24;
            exitButton.Image = global::ZenveNo.UI.Properties.Resources.Exit_24x24;
            singleFrequencyButton.Image = global::ZenveNo.UI.Properties.Resources.Single_33x33;
            lightningButton.Image = global::ZALNERO.HIT.MainUI.Properties.Resources.lightning_32x32;
            helpButton.Image = global::ZenveNo.UI.Properties.Resources.Help_24x24;
            singleFrequencyCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            singleFrequencyCheckBox.Image = global::ZenveNo.UI.Properties.Resources.Single_freq_24x24;
            documentButton.Image = global::ZALNERO.HIT.MainUI.Properties.Resources.doc_24x24;

            lockCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            lockCheckBox.Image = global::ZALNERO.HIT.MainUI.Properties.Resources.Lock_new_24x24;
            newSessionButton.Image = global::ZALNERO.HIT.MainUI.Properties.Resources.new_24x24;

            menuStrip.ForeColor = System.Drawing.Color.White;

            #endregion
        }

        /// <summary>
        /// Initializes the content area, in which the visualization of the response takes place,
        /// and the response gain panel.
        /// </summary>
        private void InitializeGraphs()
        {
            testInformations = new ZALNERO.HIT.TestUI.TestInformations();

            contentArea.Initialize();
            contentArea.Dock = DockStyle.Fill;
            contentArea.Visible = true;

			// Set the curve labels movable property
            contentArea.CurveLabelsMovable = this.mainLogic.GeneralSettings.CurveLabelsMovable;
            responseGainPanel.CurveLabelsMovable = this.mainLogic.GeneralSettings.CurveLabelsMovable;

            leftArrowButton.Visible = false;

            responseGainPanel.Initialize();
            responseGainPanel.Dock = DockStyle.Fill;
            responseGainPanel.Visible = false;

            // The response gain panel gets its own TestInformations instance, separate from the
            // one given to the content area.
            responseGainPanel.TestInformationControl = new ZALNERO.HIT.TestUI.TestInformations();
        }

        /// <summary>
        /// Creates the test list and adds it to its scroll panel.
        /// </summary>
        private void InitializeTestList()
        {
            // The null guard makes this method safe to call again, so the list is added to the
            // panel and its events are subscribed only once.
            if (testList == null)
            {
                testList = new TestList(mainLogic.RemoteControlEnabled);
                testScrollPanel.Controls.Add(testList);
                // The location matches the left and top margin below (12, 8).
                testList.Location = new System.Drawing.Point(12, 8);

                Size s = testList.Size;
                // Only the width is fixed, at 187; the height keeps the list's own size.
                s.Width = 187;
                testList.Size = s;

                testList.Margin = new System.Windows.Forms.Padding(12, 8, 12, 8);

                testList.AutoRunStatus += OnAutoRunStatusChanged;
                testList.RunOneTest += OnRunOneTest;
            }
        }
        
        /// <summary>
        /// Handles a change of the auto run status of the test list.
        /// </summary>
        /// <param name="autorun">The new auto run status.</param>
        private void OnAutoRunStatusChanged(bool autorun)
        {
            if (this.InvokeRequired)
            {
                // The call is re-posted to the UI thread with the flag boxed in the argument
                // array.
                BeginInvoke(new AutoRunStatusDelegate(OnAutoRunStatusChanged), new object[] { autorun });
                return;
            }

            this.UpdateStartButtonState();
        }

        /// <summary>
        /// Sets the enabled status of the start button.
        /// The start button is enabled, if
        ///  the current ear side is not set to both
        ///  there is an actual session
        ///  there is no connection to a remote control objective
        ///  single frequency mode is not active
        /// While a test is running the button stays enabled unless single frequency mode is active.
        /// </summary>
        private void UpdateStartButtonState()
        {
            // The checks below run in order, and later ones override earlier ones, so their order
            // decides the result.
            bool enabled = true;

            // Button is disabled if both ears are selected
            if (mainLogic.CurrentEarSide == EarSide.Both)
            {
                enabled = false;
            }

            // Button is disabled if current session isn't actual
            if (mainLogic.SessionLogic.SelectedSession.IsActualSession == false)
            {
                enabled = false;
            }

            // Button is disabled during SSI test
            if (mainLogic.SessionLogic.CurrentTestLogic != null
                && mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == ZALNERO.HIT.HITCommon.HITTestTypes.SSI)
            {
                // An SSI test always disables the button at this point. Because of the else-if,
                // the auto-run rule is checked only for tests other than SSI.
                enabled = false;
            }
            // Button is disabled for tests other than UCL unless auto-run is active
            else if (mainLogic.SessionLogic.CurrentTestLogic != null
                && mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType != HITTestTypes.UCL
                && testList.AutoRun == false)
            {
                // Only a UCL test may be started without auto-run. With no current test logic,
                // neither branch applies and the flag stays as set above.
                enabled = false;
            }
            
            // Button is disabled if remote control is enabled
            if (mainLogic.RemoteControlEnabled)
            {
                enabled = false;
            }
            
            // Button is enabled while a test is running
            if (mainLogic.SessionLogic.CurrentTestLogic != null
                && mainLogic.SessionLogic.CurrentTestLogic.TestRunningState != TestRunningState.NotRunning)
            {
                // A running test re-enables the button and overrides every check above, including
                // ear side, session and remote control.
                enabled = true;
            }

            // Button is disabled if single frequency mode is active
            if (singleFrequencyCheckBox.Checked)
            {
                // This check comes last, so single frequency mode disables the button even while a
                // test is running.
                enabled = false;
            }

            startButton.Enabled = enabled;
        }

        /// <summary>
        /// Handles the request of the test list to run a single test.
        /// </summary>
        /// <param name="autoRun">The auto run status.</param>
        private void OnRunOneTest(bool autoRun)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new AutoRunStatusDelegate(OnRunOneTest), new object[] { autoRun });
                return;
            }

            this.UpdateStartButtonState();
            // The start button state is computed before autoRunActive is updated, so it reads the
            // test list's AutoRun, not this field.
            autoRunActive = autoRun;
            this.UpdateInputLevelSlider();
        }

        /// <summary>
        /// Shows the input level slider of the graph for manual tests of the actual session
        /// that measure with an input level, and hides it otherwise.
        /// </summary>
        private void UpdateInputLevelSlider()
        {
            // The locally-hidden flag is reset on every update before visibility is decided again.
            contentArea.TemporaryLevelSliderLocallyHidden = false;

            // The slider is shown only outside the combined screen, with an active test logic, a
            // manual or no protocol, and an actual session. Any other case hides it.
            if (!this.mainLogic.SessionLogic.CombinedScreen && this.activeTestLogic != null
                && (this.mainLogic.CurrentProtocol.ProtocolType == ProtocolType.Manual ||
                    this.mainLogic.CurrentProtocol.ProtocolType == ProtocolType.None)
                && mainLogic.SessionLogic.SelectedSession.IsActualSession)
            {
                // The exact type is compared, so subclasses of these logics do not count as a
                // match.
                if (this.activeTestLogic.GetType() == typeof(ZALNERO.HIT.MainLogic.ResponseLogic) ||
                    this.activeTestLogic.GetType() == typeof(ZALNERO.HIT.MainLogic.GainLogic) ||
                    this.activeTestLogic.GetType() == typeof(ZALNERO.HIT.MainLogic.SingleFrequencyLogic) ||
                    this.activeTestLogic.GetType() == typeof(ZALNERO.HIT.MainLogic.BatteryCurrentLogic))
                {
                    this.contentArea.HITGraph.ScrollBarInputLevelVisible = true;
                    // The slider is made visible first and then set to the level the active test
                    // is about to measure.
                    this.contentArea.SetInputlevel(this.activeTestLogic.CurrentInputLevelToMeasure());
                }
                else
                {
                    this.contentArea.HITGraph.ScrollBarInputLevelVisible = false;
                }
            }
            else
            {
                this.contentArea.HITGraph.ScrollBarInputLevelVisible = false;
            }
        }

        /// <summary>
        /// Sets the graphic of the ear-side-select button in accordance to the ear side selected,
        /// and the graphic of the combined screen button to reflect whether the "Both" or the
        /// combined screen option is used for representation of a binaural diagram.
        /// </summary>
        private void UpdateEarSideButtons()
        {
            if (this.mainLogic.CurrentEarSide == EarSide.Left)
            {
                this.earSideButton.Image = global::ZALNERO.HIT.MainUI.Properties.Resources.Ear_blue_32x32;
            }
            else if (this.mainLogic.CurrentEarSide == EarSide.Right)
            {
                this.earSideButton.Image = global::ZALNERO.HIT.MainUI.Properties.Resources.Ear_red_32x32;
            }
            else if (this.mainLogic.CurrentEarSide == EarSide.Both)
            {
                this.earSideButton.Image = global::ZenveNo.UI.Properties.Resources.Both_33x33;
            }

            // The combined-screen image follows the session settings, not
            // SessionLogic.CombinedScreen.
            if (this.mainLogic.SessionLogic.SelectedSession.Settings.DisplayCombinedScreen == true)
            {
                combinedScreenButton.Image = global::ZenveNo.UI.Properties.Resources.Combined_33x33;
            }
            else
            {
                combinedScreenButton.Image = global::ZenveNo.UI.Properties.Resources.Individual_33x33;
            }
        }

        /// <summary>
        /// Sets the current ear side.
        /// </summary>
        /// <param name="earSide">The new ear side.</param>
        private void SetEarSide(EarSide earSide)
        {
            mainLogic.CurrentEarSide = earSide;
        }
#endregion
    }
}

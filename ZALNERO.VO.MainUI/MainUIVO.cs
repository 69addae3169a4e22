using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.VO.Data;
using ZALNERO.VO.Logic;
using ZALNERO.VO.SettingsData;
using ZALNERO.VO.TestUI;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.VO.MainUI
{
    /// <summary>
    /// The main screen of the video-otoscopy module (created by the suite's ModuleUiCreator): a tool
    /// row with the session drop-down (SessionList), the ear side, image or video capture, live view,
    /// capture and print, over the capture screen (TestUIImageVideo). The camera is connected while
    /// the screen is shown.
    /// </summary>
    public class MainUIVO : UserControl, IModuleUi
    {
        private readonly MainLogic mainLogic;
        private readonly ISuiteUi suiteUi;

        private FlowLayoutPanel panelTools;
        private SessionList sessionList;
        private ZenveNo.UI.Button buttonEarSide;
        private ZenveNo.UI.Button buttonCaptureType;
        private ZenveNo.UI.Button buttonLiveView;
        private ZenveNo.UI.Button buttonCapture;
        private ZenveNo.UI.Button buttonPrint;
        private TestUIImageVideo testUI;

        /// <summary>
        /// The module must be a MainLogic, or the cast throws. The screen is brought up to the
        /// current protocol, session, ear side and capture state before the events are subscribed.
        /// </summary>
        public MainUIVO(IModule module, ISuiteUi suiteUi)
        {
            mainLogic = (MainLogic)module;
            this.suiteUi = suiteUi;

            InitializeComponent();

            testUI.Initialize();
            testUI.ProtocolChanged(mainLogic.Protocol);
            testUI.ChangeTestType();
            sessionList.PopulateList();
            UpdateEarSide(mainLogic.CurrentEarSide);
            UpdateCaptureButtons();

            mainLogic.earSideChangedEvent += new EarSideChanged(UpdateEarSide);
            mainLogic.ProtocolChangedEvent += new ProtocolChangedDelegate(MainLogic_ProtocolChangedEvent);
            mainLogic.SessionLogic.MainSessionChangedEvent += new MainSessionChangedDelegate(SessionLogic_MainSessionChangedEvent);
            testUI.TestRunningStateChanged += new TestRunningStateChangedDelagate(TestUI_TestRunningStateChanged);
            // Without a suite, SuiteLogic is null and the session list is not refreshed when the
            // suite's sessions change.
            if (mainLogic.SuiteLogic != null)
            {
                mainLogic.SuiteLogic.SessionsChanged += new EventHandler(SuiteLogic_SessionsChanged);
            }
        }

        /// <summary>
        /// The capture screen the tool row works on.
        /// </summary>
        public TestUIImageVideo TestUI
        {
            get { return testUI; }
        }

        public SessionList SessionList
        {
            get { return sessionList; }
        }

        /// <summary>
        /// Activate and Deactivate follow the handle's lifetime, so re-creating the handle
        /// deactivates and then reactivates the capture screen.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            testUI.Activate();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Deactivates before the base call, while the handle still exists.
            testUI.Deactivate();
            base.OnHandleDestroyed(e);
        }

        private void UpdateEarSide(EarSide side)
        {
            buttonEarSide.Text = side.ToString();
            // The right ear shows in red. Every other side shows in blue.
            buttonEarSide.ForeColor = side == EarSide.Right ? Color.FromArgb(188, 0, 0) : Color.FromArgb(0, 89, 177);
        }

        private void UpdateCaptureButtons()
        {
            // Capture is enabled only for the actual session. The capture type cannot be switched
            // during a capture. While a video is recording, the capture button reads Stop.
            bool actual = mainLogic.SessionLogic.MainSession.IsActualSession;
            buttonCaptureType.Text = testUI.Logic.CaptureType.ToString();
            buttonCapture.Enabled = actual;
            buttonCaptureType.Enabled = testUI.Logic.RunningState != TestRunningState.Capturing;
            buttonCapture.Text = testUI.Logic.RunningState == TestRunningState.Capturing && testUI.Logic.CaptureType == CaptureType.Video
                ? VOMainUI.Resources.Resource.textStop
                : ZALNERO.VO.Common.Resource.textCapture;
        }

        private void ButtonEarSide_Click(object sender, EventArgs e)
        {
            // Any side other than Left switches to Left.
            mainLogic.CurrentEarSide = mainLogic.CurrentEarSide == EarSide.Left ? EarSide.Right : EarSide.Left;
        }

        private void ButtonCaptureType_Click(object sender, EventArgs e)
        {
            // Toggles between image and video, and rebuilds the screen for the new type before the
            // buttons are refreshed.
            testUI.Logic.CaptureType = testUI.Logic.CaptureType == CaptureType.Image ? CaptureType.Video : CaptureType.Image;
            testUI.ChangeTestType();
            UpdateCaptureButtons();
        }

        private void ButtonLiveView_Click(object sender, EventArgs e)
        {
            testUI.LiveView();
        }

        private void ButtonCapture_Click(object sender, EventArgs e)
        {
            // Refreshed at once because starting or stopping a video changes the button text. The
            // running-state event refreshes the buttons again.
            testUI.Capture();
            UpdateCaptureButtons();
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Needs a suite, so SuiteLogic must not be null here.
            mainLogic.SuiteLogic.Print(PrintMode.PreviewAndPrint, mainLogic.Protocol.PrintLayoutGuid);
        }

        private void MainLogic_ProtocolChangedEvent(ProtocolSetup protocol)
        {
            testUI.ProtocolChanged(protocol);
        }

        private void SessionLogic_MainSessionChangedEvent(SessionData session)
        {
            UpdateCaptureButtons();
        }

        private void TestUI_TestRunningStateChanged(TestRunningState state)
        {
            UpdateCaptureButtons();
        }

        private void SuiteLogic_SessionsChanged(object sender, EventArgs e)
        {
            sessionList.PopulateList();
        }

        /// <summary>
        /// Tool buttons flow left to right in the order they are created.
        /// </summary>
        private ZenveNo.UI.Button NewToolButton(string name, EventHandler click)
        {
            ZenveNo.UI.Button button = new ZenveNo.UI.Button();
            button.Name = name;
            button.Size = new Size(110, 30);
            button.Click += click;
            panelTools.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// testUI is added before panelTools. WinForms docks the last-added control first, so the
        /// panel takes the top and testUI fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            panelTools = new FlowLayoutPanel();
            panelTools.Name = "panelTools";
            panelTools.Dock = DockStyle.Top;
            panelTools.Height = 40;
            panelTools.Padding = new Padding(4);

            sessionList = new SessionList();
            sessionList.Name = "sessionList";
            sessionList.DropDownStyle = ComboBoxStyle.DropDownList;
            sessionList.Width = 200;
            sessionList.Margin = new Padding(3, 6, 12, 3);
            panelTools.Controls.Add(sessionList);

            buttonEarSide = NewToolButton("buttonEarSide", new EventHandler(ButtonEarSide_Click));
            buttonCaptureType = NewToolButton("buttonCaptureType", new EventHandler(ButtonCaptureType_Click));
            buttonLiveView = NewToolButton("buttonLiveView", new EventHandler(ButtonLiveView_Click));
            buttonLiveView.Text = ZALNERO.VO.Common.Resource.textLiveView;
            buttonCapture = NewToolButton("buttonCapture", new EventHandler(ButtonCapture_Click));
            buttonPrint = NewToolButton("buttonPrint", new EventHandler(ButtonPrint_Click));
            buttonPrint.Text = PrintMode.PreviewAndPrint.ToString();

            testUI = new TestUIImageVideo();
            testUI.Name = "testUI";
            testUI.Dock = DockStyle.Fill;

            Name = "MainUIVO";
            Size = new Size(900, 700);
            Controls.Add(testUI);
            Controls.Add(panelTools);
            ResumeLayout(false);
        }
    }
}

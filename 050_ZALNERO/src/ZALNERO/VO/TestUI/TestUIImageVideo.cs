using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using ZALNERO.VO.Data;
using ZALNERO.VO.Logic;
using ZALNERO.VO.CameraControl;
using ZALNERO.VO.Common;
using ZALNERO.VO.VOUIControls;
using ZALNERO.VO.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using System.Drawing;
using System.Globalization;
using ZenveNo.UI;
using ZALNERO.VO.NorberelButtonInterface;

namespace ZALNERO.VO.TestUI
{
    public delegate void TestRunningStateChangedDelagate(TestRunningState state);
    public delegate void LateCameraConnectDelagate(Boolean connect);
    public delegate void CameraConnectDelagate(Boolean connect);
    /// <summary>
    /// UI-Control for controling the camera hardware
    /// </summary>
    public class TestUIImageVideo : UserControl
    {
        #region private member variables
        protected static Cameras? cameraModel = null;
        CameraControl.CameraControl cameraControlHardware;
        protected ImageTool imageTool = new ImageTool();
        protected bool videoMode;
        protected VOLogic voLogic;
        protected ICamera camera;
        /// <summary>
        /// Image preview control for all images and videos.
        /// </summary>
        protected IImagePreview imagePreview;
        /// <summary>
        /// Window to show a capture in original size
        /// </summary>
        protected ZALNERO.VO.VOUIControls.FullScreenView view = new ZALNERO.VO.VOUIControls.FullScreenView();

        /// <summary>
        /// Timer for observing if the camera was undocked from its cradle and notify the user
        /// that he can not use it while undocked.
        /// </summary>
        protected System.Windows.Forms.Timer timerCameraDocked = new System.Windows.Forms.Timer();
        /// <summary>
        /// Timer for waiting for camera connection.
        /// </summary>
        protected System.Windows.Forms.Timer timerCameraSearch = new System.Windows.Forms.Timer();
        /// <summary>
        /// Timer for checkint the conection state of the dui-controll. 
        /// </summary>
        protected Timer timerCameraConnected = new Timer();
        /// <summary>
        /// Contains the currents protocol settings.
        /// </summary>
        protected ProtocolSetup protocol;
        /// <summary>
        /// Firstrun after activate was 
        /// </summary>
        protected Boolean firstActivation = false;
        
        /// <summary>
        /// Connection state of the camera control.
        /// </summary>
        protected bool cameraConnected = false;

        #endregion//private members

        #region designer members

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanelMain;
        private ZALNERO.VO.VOUIControls.ImagePreviewComponent voImageViewer;
        private ZenveNo.UI.Panel panelCamera;
        private ZenveNo.UI.Label labelViewInfo;
        private System.Windows.Forms.PictureBox pictureBoxEar;
        private System.Windows.Forms.ContextMenuStrip contextMenuPreview;
        private System.Windows.Forms.ToolStripMenuItem menuItemEnlarge;
        private System.Windows.Forms.ToolStripMenuItem menuItemComment;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
        private ZenveNo.UI.Panel panelPreview;

        #endregion//designer members

        #region events

        public event TestRunningStateChangedDelagate TestRunningStateChanged;

        public event LateCameraConnectDelagate LateCameraConnect;

        public event CameraConnectDelagate CameraConnect;
        #endregion//events

        #region ctors
        /// <summary>
        /// Public constructor
        /// </summary>
        public TestUIImageVideo()
        {
            InitializeComponent();

            GenerateVOControls();

            this.menuItemDelete.Click += new EventHandler(Cut_Event);
            this.menuItemComment.Click += new EventHandler(Comment_event);

            this.menuItemEnlarge.Click += new EventHandler(enlarge_event);

            this.imagePreview = voImageViewer;
            // Events
            MainLogic.Instance.ProtocolChangedEvent += new ProtocolChangedDelegate(MainLogic_ProtocolChangedEvent);

        }

        /// <summary>
        /// Deletes the last element out of the preview list.
        /// </summary>
        /// <returns></returns>
        private bool DeleteLastElement()
        {
            // voLogic is null until Initialize has run, so this method needs Initialize to have
            // been called first.
            if (voLogic.SelectedData != null)
            {
                if (ZenveNo.UI.MessageBox.Show(Common.Resource.textDeleteElement, Common.Resource.textDeleteCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                 {
                    voLogic.Delete(voLogic.SelectedData);
                    this.UpdatePreviewControlTestData(MainLogic.Instance.CurrentEarSide, MainLogic.Instance.SessionLogic.MainSession, this.Logic.CaptureType);
                }
                // Returns true whenever a selection exists, even if the user answers No. The
                // Delete key is then treated as handled.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Initialize the connection search timer for the camera
        /// </summary>
        /// <param name="startSearching">If true the timer for finding a camera is started.</param>
        public void CameraConnectionSearch(bool startSearching)
        {
            if (startSearching)
            {
                timerCameraSearch.Enabled = true;
                return;
            }
            timerCameraSearch.Enabled = false;
        }
        /// <summary>
        /// Describes the intro screen of the ARM-Test on the first activation of the User Control
        /// </summary>

        private void ArmFirstActivation()
        {
            // The instruction dialog only appears once a camera is connected. The flag is cleared
            // afterwards, so it is shown at most once per arming. dia.ShowIt decides whether the
            // dialog is shown at all.
            if (firstActivation && camera != null && camera.Connected)
            {
                HeatInstructionDialog dia = new HeatInstructionDialog();
                if (dia.ShowIt)
                    dia.Show();
                firstActivation = false;
            }
        }
        /// <summary>
        /// Fills the image preview with all test data found in the current test data set
        /// </summary>
        /// <param name="side">Chooses between the right and the left ear.</param>
        /// <param name="s">Is the current selected test data set</param>
        private void UpdatePreviewControlTestData(EarSide side, SessionData s, VO.Logic.CaptureType ct)
        {
            // The preview is rebuilt from scratch. Only items for the given side and capture type
            // are added, and EndRange completes the batch started by the AddRange calls. Any side
            // other than Right or Left leaves the preview empty.
            this.imagePreview.Clear();
            if (side == EarSide.Right)
            {
                if (ct == VO.Logic.CaptureType.Image)
                    foreach (ImageData image in s.TestDataSet.ImageDataRight)
                    {
                        this.imagePreview.AddRange(image);
                    }
                if (ct == VO.Logic.CaptureType.Video)
                    foreach (VideoData video in s.TestDataSet.VideoDataRight)
                    {
                        this.imagePreview.AddRange(video);
                    }
            }
            else if (side == EarSide.Left)
            {
                if (ct == VO.Logic.CaptureType.Image)
                    foreach (ImageData image in s.TestDataSet.ImageDataLeft)
                    {
                        this.imagePreview.AddRange(image);
                    }
                if (ct == VO.Logic.CaptureType.Video)
                    foreach (VideoData video in s.TestDataSet.VideoDataLeft)
                    {
                        this.imagePreview.AddRange(video);
                    }
            }
            this.imagePreview.EndRange();
        }
        /// <summary>
        /// Loads the hardware camera control according to the type that is stored in the configuration file.
        /// </summary>
        private void GenerateVOControls()
        {
            // cameraModel is static, so the camera type is decided once per process and shared by
            // all instances. The driver file's existence selects Dino, its absence selects Norberel,
            // and any exception while checking falls back to Norberel.
            if (!cameraModel.HasValue)//Save the used camera in a static value so that we don't have to read out a config every time a new control is loaded.
            {
                try
                {
                    cameraModel = File.Exists(PathSingleton.Instance.Path + "CAMERA_DRIVER_FILE") ? Cameras.Dino : Cameras.Norberel;
                }
                catch
                {
                    cameraModel = Cameras.Norberel;
                }
            }
            // Only Dino and Norberel are handled. cameraControlHardware stays null for any other
            // value, and the property setters below would then throw.
            if (cameraModel != null && cameraModel.Value == Cameras.Dino)
            {
                cameraControlHardware = new CameraControlDino();
            }
            else if (cameraModel != null && cameraModel.Value == Cameras.Norberel)
            {
                cameraControlHardware = new CameraControlNORBEREL();
            }
            
            cameraControlHardware.BorderStyle = BorderStyle.FixedSingle;
            cameraControlHardware.Location = new Point(300, 137);
            cameraControlHardware.Name = "cameraControl";
            cameraControlHardware.Size = new Size(345, 336);
            cameraControlHardware.TabIndex = 5;
            cameraControlHardware.ImageCaptured += new ImageCapturedDelegate(cameraControlHardware_ImageCaptured);
            cameraControlHardware.VideoCaptured += new VideoCapturedDelegate(cameraControlHardware_VideoCaptured);
            cameraControlHardware.ButtonPressed += new ButtonPressedDelegate(cameraControlHardware_ButtonPressed);
            cameraControlHardware.ButtonClicked += new ButtonClickedDelegate(cameraControlHardware_ButtonClicked);


            panelCamera.Controls.Add(cameraControlHardware);

            // camera and cameraControlHardware point to the same object. camera is used for the
            // ICamera calls, and cameraControlHardware for layout and for members reached through
            // the CameraControlNORBEREL cast.
            camera = cameraControlHardware;
            // Initialize the timers
            timerCameraDocked.Interval = 500;
            timerCameraDocked.Tick += new EventHandler(hideUndockedBorder);
            timerCameraDocked.Enabled = true;
            timerCameraDocked.Start();

            // The search timer starts disabled. CameraConnectionSearch turns it on while no camera
            // is connected, and each tick calls Activate again, once every 3 s.
            timerCameraSearch.Interval = 3000;
            timerCameraSearch.Tick += new EventHandler(loadDLL);
            timerCameraSearch.Enabled = false;

            timerCameraConnected.Interval = 3000;
            timerCameraConnected.Tick += new EventHandler(camera_connection_changed);
            timerCameraConnected.Enabled = true;
            timerCameraConnected.Start();
        }
        private void SetCameraPosition()
        {
            // panelCamera is null only when the designer creates the control before
            // InitializeComponent has run.
            if (panelCamera == null)//For desining issues
            {
                return;
            }
            // With a 4:3.2 ratio the width is 1.25 times the height. For example, a panel 450 high
            // with a 30 high label gives a height of 450 - 30 - 50 = 370 and a width of 462.
            double aspectRatio = 4 / 3.2;// The camera displays aspect ratio is about size height 3.2 to width 4
            //Calculate the maximal size of the camera control view according to the panel control size and the camera view aspect ratio
            cameraControlHardware.Height = panelCamera.Height - labelViewInfo.Height - 50;
            cameraControlHardware.Width = (int)(cameraControlHardware.Height * aspectRatio);

            Rectangle area = panelCamera.ClientRectangle;
            //Calculate the new positon of the camera control view
            int x = (area.Width - cameraControlHardware.ClientRectangle.Width) / 2;
            Rectangle rectUz = panelCamera.ClientRectangle;
            // Centers the view vertically in the panel, then moves it down by the top padding so
            // it clears the ear icon row.
            int y = (rectUz.Height - cameraControlHardware.ClientRectangle.Height) / 2;
            y += this.panelCamera.Padding.Top;
            cameraControlHardware.Location = new Point(x, y);//set the new position
        }
        /// <summary>
        /// Set the left and right ear-label to the current ear side state.
        /// </summary>
        private void SetCorrectEarIcon()
        {
            if (MainLogic.Instance.CurrentEarSide == EarSide.Right)
            {
                this.labelViewInfo.ForeColor = Color.FromArgb(255, 188, 0, 0);
                this.pictureBoxEar.Image = global::VOTestUI.Properties.Resources.Ear_red_32x32;
            }
            else
            {
                this.labelViewInfo.ForeColor = Color.FromArgb(255, 0, 89, 177);
                this.pictureBoxEar.Image = global::VOTestUI.Properties.Resources.Ear_blue_32x32;
            }
        }
        /// <summary>
        /// set the control for the right and left ear onto the correct position over the camera-view
        /// </summary>
        private void SetCorrectControlPosition()
        {
            int controlWidthTotal = pictureBoxEar.Width + this.labelViewInfo.Width;
            // The icon and label are centered together as a pair above the middle of the camera
            // view. The label is also centered vertically against the icon.
            int x = this.cameraControlHardware.Location.X + this.cameraControlHardware.Width / 2 - controlWidthTotal / 2;
            int yT = panelCamera.Top + panelCamera.Padding.Top;
            int y = yT + (pictureBoxEar.Height - this.labelViewInfo.Height) / 2;
            pictureBoxEar.Location = new Point(x, yT);
            labelViewInfo.Location = new Point(pictureBoxEar.Location.X + pictureBoxEar.Width, y);
        }
        #endregion//ctors


        #region properties
        /// <summary>
        /// The logic for this kind of test
        /// </summary>
        public VOLogic Logic
        {
            get
            {
                return voLogic;
            }
        }
        /// <summary>
        /// Running state of the test logic. A change is reported via TestRunningStateChanged.
        /// </summary>
        private TestRunningState RunningState
        {
            get
            {
                return this.Logic.RunningState;
            }
            set
            {
                if (this.Logic.RunningState != value)
                {
                    this.Logic.RunningState = value;
                    if (TestRunningStateChanged != null)
                    {
                        TestRunningStateChanged(this.Logic.RunningState);
                    }
                }
            }
        }
        public bool CameraConnected
        {
            get
            {
                return cameraConnected;
            }
        }
        /// <summary>
        /// Returns the current camera in use via cameraModel
        /// </summary>
        public Cameras CameraType
        {
            get
            {
                if (!camera.Connected)
                {
                    // -1 is not a declared camera value and marks a disconnected camera. Calling
                    // this while camera is null throws.
                    return (Cameras)(-1);
                }
                return (Cameras)(cameraModel);
            }
        }
        /// <summary>
        /// If this is set to true, the ARM Instruction Screen would be shown as soon as the user gets the debug control (after the [set focus] command)
        /// set the value to false to cancel showing the instructions.
        /// </summary>
        public bool ArmInstructonDialog
        {
            set
            {
                firstActivation = value;
            }
        }

        #endregion//properties

        #region base functions

        /// <summary>
        /// Delete a picture if someone hits the DELETE button and the debug control has the focus.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 256 and 260 are WM_KEYDOWN and WM_SYSKEYDOWN, so Delete is handled on key down only.
            // If nothing is selected, the key is passed on to the base class.
            if (msg.Msg == 256 || msg.Msg == 260)
            {
                if (keyData == Keys.Delete)
                {
                    if (DeleteLastElement())
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region events of own functions

        private void cameraControlHardware_ButtonPressed()
        {
            if (this.InvokeRequired)
            {
                // Camera callbacks can arrive on a non-UI thread, so they are marshaled to the UI
                // thread with BeginInvoke before any control is touched.
                this.BeginInvoke(new ButtonPressedDelegate(cameraControlHardware_ButtonPressed), new object[] { });
                return;
            }
            // The hardware button press toggles the ear side. Listeners of the ear side change
            // then refresh the icon and the preview.
            MainLogic.Instance.CurrentEarSide = MainLogic.Instance.CurrentEarSide == EarSide.Left ? EarSide.Right : EarSide.Left;
        }

        private void cameraControlHardware_ButtonClicked()
        {

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ButtonClickedDelegate(cameraControlHardware_ButtonClicked), new object[] { });
                return;
            }
            Capture();
        }
        /// <summary>
        /// Callback of the camera control if an image was captured
        /// </summary>
        /// <param name="image">Is a copy of the image. The control can handle all memory necessary.</param>
        private void cameraControlHardware_ImageCaptured(Image image)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ImageCapturedDelegate(cameraControlHardware_ImageCaptured), new Object[] { image });
                return;
            }
            // A null image still resets the running state to Stop, so a failed capture does not
            // stay in Capturing.
            if (image != null)
            {
                // The compressed copy is saved, not the original. The preview is then rebuilt so
                // the new item appears.
                Image im = imageTool.Compress(image, VOSettings.Default.JpegCompressionLevel);
                voLogic.SaveImage(MainLogic.Instance.CurrentEarSide, im);
                // update preview Controll 
                UpdatePreviewControlTestData(MainLogic.Instance.CurrentEarSide, MainLogic.Instance.SessionLogic.MainSession, VO.Logic.CaptureType.Image);
            }
            RunningState = TestRunningState.Stop;
        }

        /// <summary>
        /// Callback of the camera control if a video was captured
        /// </summary>
        /// <param name="video">Is the path to the temorary video that will be copied to its final destination by the voLogic.SaveVideo function</param>
        private void cameraControlHardware_VideoCaptured(String video)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new VideoCapturedDelegate(cameraControlHardware_VideoCaptured), new Object[] { video });
                return;
            }
            // The temporary file at the video path is handed to the logic for saving.
            this.Logic.SaveVideo(MainLogic.Instance.CurrentEarSide, video);
            // update preview Controll 
            UpdatePreviewControlTestData(MainLogic.Instance.CurrentEarSide, MainLogic.Instance.SessionLogic.MainSession, VO.Logic.CaptureType.Video);
            RunningState = TestRunningState.Stop;
        }

        /// <summary>
        /// Timer callback if no camera was found in the USB port. It tries to find a camera and shows a protocol message in case of success.
        /// </summary>
        private void loadDLL(Object sender, EventArgs e)
        {
            Trace.WriteLine("Hardwareid scannen");
            // Each tick retries a full Activate, which sets Connected, may show the instruction
            // dialog, and stops the search once connected.
            this.Activate();
        }
        /// <summary>
        /// Checks the connection state of the camera control.
        /// </summary>
        private void camera_connection_changed(Object sender, EventArgs e)
        {
            // Only a CameraControlNORBEREL has a frame rate; a CameraControlDino counts as connected. A
            // frame rate of zero while the camera still reports connected counts as lost. Every
            // other case, including a camera that reports not connected, counts as connected. The
            // CameraConnect event fires on every three-second tick, not only when the state
            // changes.
            if ((cameraControlHardware as CameraControlNORBEREL)?.FPS == 0 && this.camera.Connected == true)
            {
                cameraConnected = false;
                if (CameraConnect != null)
                {
                    CameraConnect(CameraConnected);
                }
            }
            else
            {
                cameraConnected = true;
                if (CameraConnect != null)
                {
                    CameraConnect(CameraConnected);
                }
            }
        }
        /// <summary>
        /// Checks if the undocking of the camera and sets the video capturing off. 
        /// </summary>
        private void hideUndockedBorder(Object sender, EventArgs e)
        {
            // Runs every 500 ms. It only acts while a video is being captured. The running state
            // is set to Stop before capture is switched off, so listeners see the stop even if the
            // camera raises no callback.
            if (RunningState == TestRunningState.Capturing && this.Logic.CaptureType == VO.Logic.CaptureType.Video)
            {
                if ((cameraControlHardware as CameraControlNORBEREL)?.FPS < 5)
                {
                    RunningState = TestRunningState.Stop;
                    camera.CaptureVideo = false;
                }
            }
        }
        /// <summary>
        /// Update the image preview if there are new images avaible in the logic layer
        /// </summary>
        /// <param name="session"></param>
        private void SessionLogic_MainSessionChangedEvent(SessionData session)
        {
            UpdatePreviewControlTestData(MainLogic.Instance.CurrentEarSide, session, this.Logic.CaptureType);
        }

        #endregion//events of own functions

        #region button click events

        /// <summary>
        /// Enlarge the selected picture in a new window.
        /// </summary>
        private void enlarge_event(object sender, EventArgs e)
        {
            if (voLogic.SelectedData != null)
            {
                if (voLogic.SelectedData.Type == ImageData.ImageData_Type)
                {
                    this.view.View = (ImageData)voLogic.SelectedData;
                    view.Show();

                }
            }
        }
        /// <summary>
        /// Shows a dialog for a comment of the selected data set.
        /// </summary>
        private void Comment_event(object sender, EventArgs e)
        {
            if (voLogic.SelectedData != null)
            {
                CommentDialog dia = new CommentDialog();
                dia.Comment = voLogic.SelectedData.Comment;
                if (dia.ShowDialog() != DialogResult.Cancel)
                {
                    voLogic.SelectedData.Comment = dia.Comment;
                    imagePreview.UpdateTooltips();
                }
            }
        }
        /// <summary>
        /// Delete the last picture from the image control
        /// </summary>
        private void Cut_Event(object sender, EventArgs e)
        {
            DeleteLastElement();
        }

        #endregion
        #region event
        /// <summary>
        /// Sets the size of the device control.
        /// </summary>
        private void panelCamera_Resize(object sender, EventArgs e)
        {
            DrawingControl.SuspendDrawing(this);
            SetCameraPosition();
            SetCorrectControlPosition();
            DrawingControl.ResumeDrawing(this);
        }
        /// <summary>
        /// Is called if the preview image was clicked.
        /// </summary>
        private void imagePreview_OnMouseClickDelegate(MouseButtons type, TestData data)
        {
            // The selection is stored before the click type is checked, so a right click also
            // changes the selected item.
            voLogic.SelectedData = data;
            // A click hands the keyboard back to the strip, so Delete reaches ProcessCmdKey also
            // after the full-screen view has had it.
            SetFocus();
            if (type == MouseButtons.Right)
            {
                // Comment and delete are only allowed on the current session. Enlarge is only
                // allowed for images.
                menuItemComment.Enabled = MainLogic.Instance.SessionLogic.MainSession.IsActualSession;
                menuItemDelete.Enabled = MainLogic.Instance.SessionLogic.MainSession.IsActualSession;
                menuItemEnlarge.Enabled = this.Logic.CaptureType == VO.Logic.CaptureType.Image;
                contextMenuPreview.Show(Cursor.Position);
            }
            else if (type == MouseButtons.Left)
            {
                DrawingControl.SuspendDrawing(this);
                if (data == null)
                {
                    // Clicking an empty area returns the view to live mode and clears the enlarged
                    // view.
                    camera.ShowImage(null);
                    view.View = null;
                    labelViewInfo.Text = Common.Resource.textLiveView;
                }
                else
                {
                    if (data.Type == ImageData.ImageData_Type)
                    {
                        camera.ShowImage((ImageData)data);
                        view.View = (ImageData)data;
                    }
                    else
                    {
                        camera.PlayVideo((VideoData)data);
                    }

                    labelViewInfo.Text = data.CreatedDateTime.ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern) + " " + Common.Resource.textCapture;
                }
                SetCorrectControlPosition();;
                DrawingControl.ResumeDrawing(this);
            }
        }
        /// <summary>
        /// Sets the correct icon for the View left ear or right ear on the control (UserControl)
        /// </summary>
        /// <param name="side">Right / Left </param>
        private void MainLogic_earSideChangedEvent(EarSide side)
        {
            SetCorrectEarIcon();
            UpdatePreviewControlTestData(side, MainLogic.Instance.SessionLogic.MainSession, this.Logic.CaptureType);
        }
        /// <summary>
        /// Is call in apply
        /// Changes the protocol settings after the user has made change in the 
        /// protocol settings screen.
        /// </summary>
        /// <param name="protocol"></param>
        private void MainLogic_ProtocolChangedEvent(ProtocolSetup protocol)
        {
            // The stroke setting is only written when it differs, which avoids resetting the
            // hardware control on every protocol apply.
            if (cameraControlHardware is CameraControlNORBEREL norberel && protocol.HideStroke != norberel.HideStroke)
            {
                norberel.HideStroke = protocol.HideStroke;
            }
        }
        #endregion
        #region public functions

        /// <summary>
        /// Initializes the UI-Control.
        /// </summary>
        public void Initialize()
        {
            // Initialize can be called more than once. A non-null voLogic marks it as already
            // done, so event handlers are never subscribed twice.
            if (voLogic != null)
            {
                return;
            }
            // VOLogic is looked up under TestType.VOimages, the type the session logic answers with it.
            voLogic = (VOLogic)MainLogic.Instance.SessionLogic.GetTestLogic(TestType.VOimages);
            MainLogic.Instance.earSideChangedEvent += new EarSideChanged(MainLogic_earSideChangedEvent);
            MainLogic.Instance.SessionLogic.MainSessionChangedEvent += new MainSessionChangedDelegate(SessionLogic_MainSessionChangedEvent);

            imagePreview.OnMouseClickDelegate += new OnMouseClick(imagePreview_OnMouseClickDelegate);

            panelCamera.Resize += new EventHandler(panelCamera_Resize);
        }
        /// <summary>
        /// Adiust the UI to the new test type.
        /// </summary>
        public void ChangeTestType()
        {
            UpdatePreviewControlTestData(MainLogic.Instance.CurrentEarSide, MainLogic.Instance.SessionLogic.MainSession, this.Logic.CaptureType);
            CameraSettings s = null;
            //Set correct protocol settings
            if (this.Logic.CaptureType == VO.Logic.CaptureType.Image)
            {
                // protocol is only set by ProtocolChanged, so that method must run before this
                // one. If the capture type is neither Image nor Video, null settings are passed to
                // the camera.
                s = new CameraSettings(protocol.ImageResolution, 24, 75, 750, protocol.Deinterlace);
            }
            else if (this.Logic.CaptureType == VO.Logic.CaptureType.Video)
            {
                s = new CameraSettings(protocol.VideoResolution, 24, 75, 750, protocol.Deinterlace);
            }
            camera.Settings = s;
        }
        /// <summary>
        /// Activates the UI. (The UI control gets the focus).
        /// </summary>
        public void Activate()
        {
            Trace.WriteLine("activate");
            if (camera != null)
            {
                try
                {
                    // Setting Connected starts the connection attempt. Reading Connected back then
                    // tells whether it worked, and the search timer runs only while it failed.
                    camera.Connected = true;
                    ArmFirstActivation();//Shows the instruction screen if it is the first activation of the control
                    CameraConnectionSearch(!camera.Connected);
                    if (LateCameraConnect != null)
                    {
                        LateCameraConnect(camera.Connected);
                    }
                }
                catch (Exception ex)
                {
                    ZenveNo.UI.MessageBox.Show("Camera initialization failed: " + ex.Message + ".", "CameraErrorInit");
                }
            }
            return;
        }
        /// <summary>
        /// Deactivates the UI and closes the connection with the camera.
        /// </summary>
        public void Deactivate()
        {
            Trace.WriteLine("deactivate");
            try
            {
                // The search timer only stops when the camera is not connected. The disconnect is
                // then made, and any exception from it is ignored.
                if (!camera.Connected)
                {
                    CameraConnectionSearch(false);
                }
                camera.Connected = false;
            }
            catch (Exception)
            {
            }
            return;
        }
        /// <summary>
        /// Takes an image or a video. The state of the status control changes according to the test.
        /// </summary>
        public void Capture()
        {
            // Below 5 frames per second the camera is treated as docked, so nothing is captured
            // and a warning is shown (a CameraControlDino has no frame rate and is not checked). The
            // same threshold stops a running video capture in hideUndockedBorder.
            if ((cameraControlHardware as CameraControlNORBEREL)?.FPS < 5)
            {
                ZenveNo.UI.MessageBox.Show(Common.Resource.textDockedCamera, Common.Resource.textWarning);
                return;
            }
            // Before each capture, any preview selection is cleared and the view returns to live
            // mode.
            LiveView();
            DrawingControl.SuspendDrawing(this);
            if (this.Logic.CaptureType == VO.Logic.CaptureType.Image)//If in image mode
            {
                RunningState = TestRunningState.Capturing;
                camera.CaptureImage(); //We can take the image directly in the online mode
            }
            else if (this.Logic.CaptureType == VO.Logic.CaptureType.Video)//If in video mode
            {
                // In video mode each call toggles recording on or off. In image mode each call
                // takes one image, and the running state returns to Stop in the ImageCaptured
                // callback.
                if (RunningState == TestRunningState.Capturing)
                {
                    RunningState = TestRunningState.Stop;
                    camera.CaptureVideo = false;//Video capturing will be stopped automatically if the time is reached
                }
                else
                {
                    RunningState = TestRunningState.Capturing;
                    camera.CaptureVideo = true;
                }
            }
            DrawingControl.ResumeDrawing(this);
        }
        /// <summary>
        /// Switch to live view.
        /// </summary>
        public void LiveView()
        {
            DrawingControl.SuspendDrawing(this);
            voLogic.SelectedData = null;
            camera.ShowImage(null);
            labelViewInfo.Text = Common.Resource.textLiveView;

            SetCorrectControlPosition();
            DrawingControl.ResumeDrawing(this);
        }
        /// <summary>
        /// Allows the UI Control to be colored into a different style 
        /// while it is selcted.
        /// </summary>
        public void SetFocus()
        {
            if (this.voImageViewer != null)
                this.voImageViewer.Focus();
        }
        /// <summary>
        /// Call to trigger a protocol change.
        /// </summary>
        /// <param name="protocol"></param>
        public void ProtocolChanged(SettingsData.ProtocolSetup protocol)
        {
            // The protocol is kept for later calls to ChangeTestType. The video path is set before
            // the camera settings.
            this.protocol = protocol;

            //Set new settings
            camera.SetVideoPath(protocol.VideoLocation);

            CameraSettings s = null;

            if (this.Logic.CaptureType == VO.Logic.CaptureType.Image)
            {
                s = new CameraSettings(protocol.ImageResolution, 24, 75, 750, protocol.Deinterlace);
            }
            else if (this.Logic.CaptureType == VO.Logic.CaptureType.Video)
            {
                s = new CameraSettings(protocol.VideoResolution, 24, 75, 750, protocol.Deinterlace);
            }

            camera.Settings = s;
        }
        #endregion//public functions

        #region disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerCameraDocked.Dispose();
                timerCameraSearch.Dispose();
                timerCameraConnected.Dispose();
                MainLogic.Instance.ProtocolChangedEvent -= new ProtocolChangedDelegate(MainLogic_ProtocolChangedEvent);
                if (voLogic != null)
                {
                    MainLogic.Instance.earSideChangedEvent -= new EarSideChanged(MainLogic_earSideChangedEvent);
                    MainLogic.Instance.SessionLogic.MainSessionChangedEvent -= new MainSessionChangedDelegate(SessionLogic_MainSessionChangedEvent);
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestUIImageVideo));
            this.tableLayoutPanelMain = new ZenveNo.UI.TableLayoutPanel();
            this.panelCamera = new ZenveNo.UI.Panel();
            this.pictureBoxEar = new System.Windows.Forms.PictureBox();
            this.labelViewInfo = new ZenveNo.UI.Label();
            this.panelPreview = new ZenveNo.UI.Panel();
            this.voImageViewer = new ZALNERO.VO.VOUIControls.ImagePreviewComponent();
            this.contextMenuPreview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemEnlarge = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemComment = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEar)).BeginInit();
            this.panelPreview.SuspendLayout();
            this.contextMenuPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.panelCamera, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelPreview, 0, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // panelCamera
            // 
            this.panelCamera.BackColor = System.Drawing.Color.White;
            this.panelCamera.Controls.Add(this.pictureBoxEar);
            this.panelCamera.Controls.Add(this.labelViewInfo);
            resources.ApplyResources(this.panelCamera, "panelCamera");
            this.panelCamera.DropShadow = true;
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // pictureBoxEar
            // 
            this.pictureBoxEar.Image = global::VOTestUI.Properties.Resources.Ear_red_32x32;
            resources.ApplyResources(this.pictureBoxEar, "pictureBoxEar");
            this.pictureBoxEar.Name = "pictureBoxEar";
            this.pictureBoxEar.TabStop = false;
            // 
            // labelViewInfo
            // 
            resources.ApplyResources(this.labelViewInfo, "labelViewInfo");
            this.labelViewInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelViewInfo.Name = "labelViewInfo";
            this.labelViewInfo.PaintType = ZenveNo.UI.Label.PaintTypes.Shadow;
            this.labelViewInfo.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelPreview
            // 
            this.panelPreview.BackColor = System.Drawing.Color.White;
            this.panelPreview.Controls.Add(this.voImageViewer);
            resources.ApplyResources(this.panelPreview, "panelPreview");
            this.panelPreview.DropShadow = true;
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // voImageViewer
            // 
            resources.ApplyResources(this.voImageViewer, "voImageViewer");
            this.voImageViewer.Name = "voImageViewer";
            // 
            // contextMenuPreview
            // 
            this.contextMenuPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemEnlarge,
            this.menuItemComment,
            this.menuSeparator,
            this.menuItemDelete});
            this.contextMenuPreview.Name = "contextMenuPreview";
            resources.ApplyResources(this.contextMenuPreview, "contextMenuPreview");
            // 
            // menuItemEnlarge
            // 
            this.menuItemEnlarge.Name = "menuItemEnlarge";
            resources.ApplyResources(this.menuItemEnlarge, "menuItemEnlarge");
            // 
            // menuItemComment
            // 
            this.menuItemComment.Name = "menuItemComment";
            resources.ApplyResources(this.menuItemComment, "menuItemComment");
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "menuSeparator";
            resources.ApplyResources(this.menuSeparator, "menuSeparator");
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            // 
            // TestUIImageVideo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "TestUIImageVideo";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelCamera.ResumeLayout(false);
            this.panelCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEar)).EndInit();
            this.panelPreview.ResumeLayout(false);
            this.contextMenuPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

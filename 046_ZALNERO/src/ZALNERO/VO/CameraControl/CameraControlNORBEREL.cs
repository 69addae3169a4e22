/*
 * Wraps a camera capture device and a hardware push button in a Windows Forms control. The control
 * shows either a live video surface or a still image with side, date and time labels stacked in
 * its bottom-right corner. Setting Connected connects the button first and, only if that succeeds,
 * opens the camera grabber on a background thread; clearing it disconnects the button and releases
 * the grabber the same way. Because the grabber appears asynchronously, the camera operations
 * check it for null and do nothing until it exists. Button events from the device are marshalled
 * onto the UI thread and forwarded to subscribers, while snapshots and finished recordings reach
 * subscribers through ImageCaptured and VideoCaptured.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.VO.Data;
using System.Diagnostics;
using ZALNERO.VO.VOUIControls;
using ZALNERO.VO.NorberelButtonInterface;
using System.Windows;
using System.IO.Ports;
using CameraCapture;

namespace ZALNERO.VO.CameraControl
{
    public partial class CameraControlNORBEREL : CameraControl
    {
        /// <summary>
        /// Holds the result of the last button Connect call; it is set before the camera grabber
        /// exists, so true does not mean a grabber is ready.
        /// </summary>
        private bool connected = false;

        private INorberelButton norberelButton = null;
        /// <summary>
        /// Null until ConnectCamera has run on its background thread, and null again after
        /// ReleaseCamera; readers must check for null.
        /// </summary>
        private CameraGrabber cameraGrabber = null;

        private PictureBoxDrawable pictureBoxImage = null;
        private VideoBox videoBox = null;

        /// <summary>
        /// Backing stores for the four overridden events below; each is null while nothing is
        /// subscribed, which the callers check before invoking.
        /// </summary>
        private ImageCapturedDelegate imageCaptured = null;
        private VideoCapturedDelegate videoCaptured = null;
        private ButtonPressedDelegate buttonPressed = null;
        private ButtonClickedDelegate buttonClicked = null;

        public CameraControlNORBEREL()
        {
            pictureBoxImage = new PictureBoxDrawable();
            videoBox = new VideoBox();

            InitializeComponent();
            InitializeVideoView();
        }

        /// <summary>
        /// Builds two full-size children that take turns: the still-image box, which also hosts the
        /// three labels, starts hidden, and the video box starts visible. It then creates the
        /// hardware button and hooks its events.
        /// </summary>
        private void InitializeVideoView()
        {
            pictureBoxImage = new PictureBoxDrawable();
            this.Controls.Add(pictureBoxImage);
            pictureBoxImage.Parent = this;
            pictureBoxImage.Visible = false;
            pictureBoxImage.Dock = DockStyle.Fill;
            pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxImage.SizeChanged += new EventHandler(PictureBoxImage_SizeChanged);
            pictureBoxImage.Visible = false;

            // Putting the labels inside the picture box makes their locations relative to its
            // client area, which PositionLabels relies on.
            pictureBoxImage.Controls.Add(this.labelEarside);
            pictureBoxImage.Controls.Add(this.labelDate);
            pictureBoxImage.Controls.Add(this.labelTime);

            this.labelEarside.Text = ViewSides.Earside.ToString();
            this.labelDate.Text = DateTime.Now.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            this.labelTime.Text = DateTime.Now.ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern);

            videoBox = new VideoBox();
            this.Controls.Add(videoBox);
            videoBox.Parent = this;
            videoBox.Visible = false;
            videoBox.Dock = DockStyle.Fill;
            videoBox.SizeMode = PictureBoxSizeMode.StretchImage;
            videoBox.SizeChanged += new EventHandler(VideoBox_SizeChanged);
            videoBox.Visible = true;

            norberelButton = new NorberelButton();
            norberelButton.ButtonClicked += new ZALNERO.VO.NorberelButtonInterface.ButtonClickedDelegate(OnNorberelButtonClicked);
            norberelButton.ButtonPressed += new ZALNERO.VO.NorberelButtonInterface.ButtonPressedDelegate(OnNorberelButtonPressed);
        }

        /// <summary>
        /// Runs on a thread-pool thread through ReleaseDelegate; nulling the field after Dispose
        /// makes later camera calls fall through their null checks.
        /// </summary>
        private void ReleaseCamera()
        {
            if (cameraGrabber != null)
            {
                cameraGrabber.Dispose();
                cameraGrabber = null;
            }
        }

        /// <summary>
        /// Invoked asynchronously from the Connected setter; the grabber draws into the passed
        /// control, here the video box.
        /// </summary>
        private void ConnectCamera(CameraSettings settings, System.Windows.Forms.Control videoControl)
        {
            cameraGrabber = new CameraGrabber(settings, videoControl);
        }

        private void CaptureSnapshotImage()
        {
            if (cameraGrabber == null) return;

            Cursor.Current = Cursors.WaitCursor;

            Bitmap bitmap = cameraGrabber.CaptureSnapshot();
            // Rotating 180 degrees and then mirroring horizontally amounts to a vertical flip of
            // the frame before handlers see it.
            bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
            Image image = bitmap;

            // A failed capture throws in CaptureSnapshot, so the image is not null here. This check
            // only guards the handler call.
            if (imageCaptured != null && image != null) imageCaptured(image);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stacks the labels in the bottom-right corner of the image: time on the bottom row, date
        /// one row up, side two rows up, each right-aligned by its own width. For a 640x480 client
        /// area and 80x20 labels, time goes to (560, 460), date to (560, 440) and side to (560,
        /// 420). Each row uses that label's own height times its row number, so the stack lines up
        /// only when the heights match.
        /// </summary>
        private void PositionLabels()
        {
            int nBorder = 0;
            int nPosX;
            int nPosY;

            nPosX = pictureBoxImage.ClientRectangle.X + pictureBoxImage.ClientRectangle.Width - this.labelTime.Width - nBorder;
            nPosY = pictureBoxImage.ClientRectangle.Y + pictureBoxImage.ClientRectangle.Height - labelTime.Height - nBorder;

            this.labelTime.Location = new System.Drawing.Point(nPosX, nPosY);

            nPosX = pictureBoxImage.ClientRectangle.X + pictureBoxImage.ClientRectangle.Width - this.labelDate.Width - nBorder;
            nPosY = pictureBoxImage.ClientRectangle.Y + pictureBoxImage.ClientRectangle.Height - this.labelDate.Height * 2 - nBorder;

            this.labelDate.Location = new System.Drawing.Point(nPosX, nPosY);

            nPosX = pictureBoxImage.ClientRectangle.X + pictureBoxImage.ClientRectangle.Width - this.labelEarside.Width - nBorder;
            nPosY = pictureBoxImage.ClientRectangle.Y + pictureBoxImage.ClientRectangle.Height - this.labelEarside.Height * 3 - nBorder;

            this.labelEarside.Location = new System.Drawing.Point(nPosX, nPosY);
        }

        protected override System.Drawing.Size SiblingGetSize()
        {
            return this.Size;
        }

        private void PictureBoxImage_SizeChanged(object sender, EventArgs e)
        {
            PositionLabels();
        }

        /// <summary>
        /// Resizes the grabber's video window to the whole control's size rather than the video
        /// box's; with the box docked to fill, the two match.
        /// </summary>
        private void VideoBox_SizeChanged(object sender, EventArgs e)
        {
            if (cameraGrabber != null) cameraGrabber.ResizeVideoWindow(this.Size);
        }

        /// <summary>
        /// Device events may arrive on a non-UI thread. BeginInvoke queues this same method on the
        /// UI thread without blocking the caller; there InvokeRequired is false and the subscribers
        /// are called.
        /// </summary>
        private void OnNorberelButtonPressed()
        {
            if (InvokeRequired)
            {
                ButtonPressedDelegate d = new ButtonPressedDelegate(OnNorberelButtonPressed);

                BeginInvoke(d);

                return;
            }

            Trace.WriteLine("Button Pressed");

            if (buttonPressed != null) buttonPressed();
        }

        /// <summary>
        /// Same marshalling as OnNorberelButtonPressed, applied to the click event.
        /// </summary>
        private void OnNorberelButtonClicked()
        {
            if (InvokeRequired)
            {
                ButtonClickedDelegate d = new ButtonClickedDelegate(OnNorberelButtonClicked);

                BeginInvoke(d);

                return;
            }

            Trace.WriteLine("Button Clicked");

            if (buttonClicked != null) buttonClicked();
        }

        public void TryToConnect()
        {
            // Connecting goes through Connected, so the hardware button is connected and the flag
            // is set before the camera is opened.
            if (!connected) Connected = true;
        }

        public void TryToDisconnect()
        {
            Connected = false;
        }

        public override bool Connected
        {
            get { return connected; }

            set
            {
                if (value)
                {
                    try
                    {
                        // The assignment stores Connect's result in the flag and tests it at once,
                        // so a failed button connect leaves connected false and no camera is
                        // opened.
                        if (connected = norberelButton.Connect())
                        {
                            ConnectDelegate connectDelegate = new ConnectDelegate(ConnectCamera);

                            // BeginInvoke returns at once and no EndInvoke follows, so the catch
                            // below sees exceptions from Connect and from starting the call, but
                            // not ones thrown inside ConnectCamera.
                            connectDelegate.BeginInvoke(cameraSettings, videoBox, null, null);
                        }
                    }
                    catch
                    {
                        norberelButton.Disconnect();

                        connected = false;
                    }
                }
                else
                {
                    // The flag is cleared right away while the grabber is released in the
                    // background, so for a short time connected is false but the grabber may still
                    // exist.
                    norberelButton.Disconnect();

                    ReleaseDelegate releaseDelegate = new ReleaseDelegate(ReleaseCamera);

                    releaseDelegate.BeginInvoke(null, null);

                    connected = false;
                }
            }
        }

        public override bool CaptureVideo
        {
            get { return false; }

            set
            {
                // With no grabber yet, the value is dropped and the base state is left as it was.
                if (cameraGrabber == null) return;

                base.CaptureVideo = value;

                if (value)
                {
                    cameraGrabber.StartRecording(PathVideo);
                }
                else
                {
                    // Stopping returns the recording's path, which is handed to VideoCaptured
                    // subscribers.
                    string path = cameraGrabber.StopRecording();

                    if (videoCaptured != null) videoCaptured(path);
                }
            }
        }

        public override void CaptureImage()
        {
            CaptureSnapshotImage();
        }

        /// <summary>
        /// A null image switches back to live video and resets the labels to the default side and
        /// the current date and time. Otherwise the image is shown with its recorded side and
        /// creation time.
        /// </summary>
        public override void ShowImage(ImageData image)
        {
            base.ShowImage(image);

            if (image == null)
            {
                pictureBoxImage.Visible = false;
                videoBox.Visible = true;

                this.labelEarside.Text = ViewSides.Earside.ToString();
                this.labelDate.Text = DateTime.Now.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
                this.labelTime.Text = DateTime.Now.ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern);

                return;
            }

            pictureBoxImage.ImageData = image;

            this.labelEarside.Text = image.Earside.ToString();
            this.labelDate.Text = image.CreatedDateTime.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            this.labelTime.Text = image.CreatedDateTime.ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern);

            // Comes after the text changes because PositionLabels reads each label's current width
            // and height.
            PositionLabels();

            videoBox.Visible = false;
            pictureBoxImage.Visible = true;
        }

        /// <summary>
        /// Explicit accessors keep subscribers in the private delegate fields that the capture and
        /// button methods invoke.
        /// </summary>
        public override event ImageCapturedDelegate ImageCaptured
        {
            add { imageCaptured += value; }

            remove { imageCaptured -= value; }
        }

        public override event VideoCapturedDelegate VideoCaptured
        {
            add { videoCaptured += value; }

            remove { videoCaptured -= value; }
        }

        public override event ButtonPressedDelegate ButtonPressed
        {
            add { buttonPressed += value; }

            remove { buttonPressed -= value; }
        }

        public override event ButtonClickedDelegate ButtonClicked
        {
            add { buttonClicked += value; }

            remove { buttonClicked -= value; }
        }

        /// <summary>
        /// Passes through the video box's frame rate.
        /// </summary>
        public int FPS
        {
            get { return videoBox.FPS; }
        }

        public bool HideStroke
        {
            get { return pictureBoxImage.HideStroke; }
            set { pictureBoxImage.HideStroke = value; }
        }

        /// <summary>
        /// Disposes the designer container created in InitializeComponent, then defers to the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the designer container and turns off automatic scaling, so the control keeps its
        /// pixel size whatever the system font or DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion
    }
}

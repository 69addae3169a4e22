using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZALNERO.VO.Data;
using ZALNERO.VO.NorberelButtonInterface;
using ZALNERO.VO.VOVideoGenerator;

namespace ZALNERO.VO.CameraControl
{
    /// <summary>
    /// Base of the camera views (CameraControlNORBEREL, CameraControlDino): the overlay labels of a
    /// shown capture, the camera settings and video folder, and the playing of a recorded video in
    /// the view. The camera itself (connection, image and video capture, buttons) is the derived
    /// control's.
    /// </summary>
    public abstract class CameraControl : UserControl, ICamera
    {
        protected delegate void ConnectDelegate(CameraSettings settings, Control videoControl);

        protected delegate void ReleaseDelegate();

        protected Label labelEarside;
        protected Label labelDate;
        protected Label labelTime;
        protected Label labelRecordingTime;
        protected CameraSettings cameraSettings = new CameraSettings();

        private bool captureVideo;
        private readonly PictureBox videoPlayer;
        private readonly Timer playerTimer;
        private AviReader playing;
        private int playFrame;

        protected CameraControl()
        {
            labelEarside = NewOverlayLabel("labelEarside");
            labelDate = NewOverlayLabel("labelDate");
            labelTime = NewOverlayLabel("labelTime");
            labelRecordingTime = NewOverlayLabel("labelRecordingTime");

            videoPlayer = new PictureBox();
            videoPlayer.Dock = DockStyle.Fill;
            videoPlayer.SizeMode = PictureBoxSizeMode.StretchImage;
            videoPlayer.BackColor = Color.Black;
            videoPlayer.Visible = false;
            Controls.Add(videoPlayer);

            playerTimer = new Timer();
            playerTimer.Tick += new EventHandler(PlayerTimer_Tick);
        }

        public virtual event ImageCapturedDelegate ImageCaptured;

        public virtual event VideoCapturedDelegate VideoCaptured;

        public virtual event ButtonPressedDelegate ButtonPressed;

        public virtual event ButtonClickedDelegate ButtonClicked;

        /// <summary>
        /// The folder recorded videos are written to.
        /// </summary>
        public string PathVideo { get; private set; }

        public abstract bool Connected { get; set; }

        public virtual bool CaptureVideo
        {
            get { return captureVideo; }
            set { captureVideo = value; }
        }

        public virtual CameraSettings Settings
        {
            get { return cameraSettings; }
            set { cameraSettings = value; }
        }

        public abstract void CaptureImage();

        /// <summary>
        /// Shows a stored image (null: back to the camera); a playing video stops.
        /// </summary>
        public virtual void ShowImage(ImageData data)
        {
            StopVideo();
        }

        /// <summary>
        /// Plays a recorded video in the view, at its own frame rate, and keeps its last frame shown.
        /// </summary>
        public virtual void PlayVideo(VideoData data)
        {
            StopVideo();
            playing = new AviReader(data.Video);
            playFrame = 0;
            playerTimer.Interval = Math.Max(1, 1000 / Math.Max(1, playing.FramesPerSecond));
            videoPlayer.Visible = true;
            videoPlayer.BringToFront();
            playerTimer.Start();
        }

        public virtual void SetVideoPath(string pathVideo)
        {
            PathVideo = pathVideo;
            if (!string.IsNullOrEmpty(pathVideo))
            {
                Directory.CreateDirectory(pathVideo);
            }
        }

        protected abstract Size SiblingGetSize();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopVideo();
                playerTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void StopVideo()
        {
            playerTimer.Stop();
            videoPlayer.Visible = false;
            if (playing != null)
            {
                playing.Dispose();
                playing = null;
            }
        }

        private void PlayerTimer_Tick(object sender, EventArgs e)
        {
            if (playing == null || playFrame >= playing.FrameCount)
            {
                playerTimer.Stop();
                return;
            }
            Image old = videoPlayer.Image;
            videoPlayer.Image = playing.GetFrame(playFrame++);
            if (old != null)
            {
                old.Dispose();
            }
        }

        private static Label NewOverlayLabel(string name)
        {
            Label label = new Label();
            label.Name = name;
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.White;
            return label;
        }
    }
}

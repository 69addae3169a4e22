/*
 * Shows one stored camera image in a stretched picture box, with its earside, date and time drawn
 * in the bottom-right corner. A capture request is served by reading a snapshot file from disk,
 * not from a live device. The constructor builds a hidden viewer and places the three labels
 * inside it. ShowImage fills or clears the viewer and labels, and every size change of the viewer
 * lays the labels out again. CaptureImage loads the file and hands a detached bitmap to
 * ImageCaptured subscribers, while the Resource class supplies the localized strings, the snapshot
 * path part and the border bitmaps.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using ZALNERO.VO.Common;
using ZALNERO.VO.Data;
using ZALNERO.VO.NorberelButtonInterface;

namespace ZALNERO.VO.CameraControl
{
    /// <summary>
    /// Camera control variant with no device behind it: Connected always reads false and captured
    /// images come from a file.
    /// </summary>
    public class CameraControlDino: CameraControl
    {
        protected Cameras camera;
        protected PictureBox viewer;

        private System.ComponentModel.IContainer components = null;

        public CameraControlDino(): base() {
            camera = Cameras.Unknown;

            InitializeComponent();

            // The viewer fills the control and stretches each image to its size; it stays hidden
            // until ShowImage receives a non-null image.
            viewer = new PictureBox();
            this.Controls.Add(viewer);
            viewer.Parent = this;
            viewer.Visible = false;
            viewer.Dock = DockStyle.Fill;
            viewer.SizeMode = PictureBoxSizeMode.StretchImage;
            viewer.SizeChanged += new EventHandler(viewer_SizeChanged);

            // The labels are children of the viewer rather than of the control, so they are drawn
            // over the picture and PositionLabels can place them in viewer coordinates.
            viewer.Controls.Add(labelEarside);
            viewer.Controls.Add(labelDate);
            viewer.Controls.Add(labelTime);

            // Until an image is shown, every label carries the localized unknown text, which is
            // the same state ShowImage restores when it gets null.
            labelEarside.Text = Resource.ResourceManager.GetString("UnknownLabel", Resource.Culture);
            labelDate.Text = Resource.ResourceManager.GetString("UnknownLabel", Resource.Culture);
            labelTime.Text = Resource.ResourceManager.GetString("UnknownLabel", Resource.Culture);
        }

        /// <summary>
        /// Builds the snapshot path from the common application data folder plus a
        /// resource-supplied suffix, decodes the file and raises ImageCaptured with a copy; any
        /// open or decode failure is thrown to the caller of CaptureImage.
        /// </summary>
        private void LoadSnapshot()
        {
            string sourceImage = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Resource.ResourceManager.GetString("CTRL1", Resource.Culture);
            FileStream fs = new FileStream(sourceImage, FileMode.Open);
            Image loaded = System.Drawing.Image.FromStream(fs);
            // An Image from Image.FromStream needs its stream kept open, so copying it into a new
            // Bitmap is what allows the source image and the stream to be released on the next
            // lines.
            Image img = new Bitmap(loaded);
            loaded.Dispose();
            fs.Close();

            // With no subscribers the loaded bitmap is simply dropped.
            if (ImageCaptured != null && img != null)
            {
                ImageCaptured(img);
            }
        }

        /// <summary>
        /// Stacks the labels right-aligned in the viewer's bottom-right corner: time on the bottom
        /// row, date one row up and earside two rows up. Each row offset is that label's own height
        /// times its row number, so the stack lines up exactly only when the labels share a height.
        /// Example: a 640x480 client area with 100x20 labels puts time at (540,460), date at
        /// (540,440) and earside at (540,420).
        /// </summary>
        private void PositionLabels()
        {
            // Margin from the edges; zero keeps the labels flush with the corner.
            int pos = 0;
            int x = viewer.ClientRectangle.X + viewer.ClientRectangle.Width - labelTime.Width - pos;
            int y = viewer.ClientRectangle.Y + viewer.ClientRectangle.Height - labelTime.Height - pos;
            labelTime.Location = new Point(x, y);

            x = viewer.ClientRectangle.X + viewer.ClientRectangle.Width - labelDate.Width - pos;
            y = viewer.ClientRectangle.Y + viewer.ClientRectangle.Height - labelDate.Height * 2 - pos;
            labelDate.Location = new Point(x, y);

            x = viewer.ClientRectangle.X + viewer.ClientRectangle.Width - labelEarside.Width - pos;
            y = viewer.ClientRectangle.Y + viewer.ClientRectangle.Height - labelEarside.Height * 3 - pos;
            labelEarside.Location = new Point(x, y);
        }

        /// <summary>
        /// Reports the size of this control's whole client area.
        /// </summary>
        protected override System.Drawing.Size SiblingGetSize()
        {
            return this.ClientRectangle.Size;
        }

        /// <summary>
        /// Docking resizes the viewer whenever the control resizes, so the labels are moved to
        /// follow the corner.
        /// </summary>
        private void viewer_SizeChanged(object sender, EventArgs e)
        {
            PositionLabels();
        }


        // interface implementation

        public override bool Connected
        {
            // No device is ever attached, so setting this has no effect.
            get { return false; }
            set { ; }
        }

        public override bool CaptureVideo
        {
            // Always reads false, while a set is still passed on to the base implementation.
            get { return false; }
            set
            {
                base.CaptureVideo = value;
            }
        }

        /// <summary>
        /// takes one snapshot and triggers the ImageCaptured event
        /// </summary>
        public override void CaptureImage()
        {
            LoadSnapshot();
        }

        /// <summary>
        /// The base class gets the image first. Null hides the viewer and resets the labels.
        /// Otherwise the image and its metadata are applied and the labels placed, and only then is
        /// the viewer made visible, so it appears already laid out.
        /// </summary>
        public override void ShowImage(ImageData image)
        {
            base.ShowImage(image);

            if (image == null)
            {
                viewer.Visible = false;

                labelEarside.Text = Resource.ResourceManager.GetString("UnknownLabel", Resource.Culture);
                labelDate.Text = Resource.ResourceManager.GetString("UnknownLabel", Resource.Culture);
                labelTime.Text = Resource.ResourceManager.GetString("UnknownLabel", Resource.Culture);
                return;
            }

            // set image
            viewer.Image = image.Image;

            // set earside
            labelEarside.Text = image.Earside.ToString();

            // set date/time
            labelDate.Text = image.CreatedDateTime.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            // Date and time are formatted with the current culture's short patterns, so the text
            // and label widths vary by locale.
            labelTime.Text = image.CreatedDateTime.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern);

            PositionLabels();

            viewer.Visible = true;
        }



        /// <summary>
        /// Within this class it is raised only from LoadSnapshot.
        /// </summary>
        public override event ImageCapturedDelegate ImageCaptured;
        public override event VideoCapturedDelegate VideoCaptured;
        public override event ButtonPressedDelegate ButtonPressed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraControlDino));
            this.SuspendLayout();
            // 
            // labelRecordingTime
            // 
            resources.ApplyResources(this.labelRecordingTime, "labelRecordingTime");
            // 
            // CameraControlDino
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "CameraControlDino";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource
    {
        /// <summary>
        /// Cached on first use by the ResourceManager getter and reused afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Creates the manager for the ZALNERO.VO.CameraControl.Resource resources of this
                // assembly once, then returns the cached instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALNERO.VO.CameraControl.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// While left null, lookups fall back to the current UI culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each border getter looks its bitmap up under the set culture and casts it; a missing
        /// entry yields null.
        /// </summary>
        public static global::System.Drawing.Bitmap border320x240
        {
            get
            {
                object obj = ResourceManager.GetObject("border320x240", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap border352x288
        {
            get
            {
                object obj = ResourceManager.GetObject("border352x288", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap border640x480
        {
            get
            {
                object obj = ResourceManager.GetObject("border640x480", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap border720x480
        {
            get
            {
                object obj = ResourceManager.GetObject("border720x480", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap border720x576
        {
            get
            {
                object obj = ResourceManager.GetObject("border720x576", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

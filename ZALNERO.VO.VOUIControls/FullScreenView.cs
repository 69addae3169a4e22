using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.VO.Common;
using ZALNERO.VO.Data;

namespace ZALNERO.VO.VOUIControls
{
    /// <summary>
    /// A window that shows a captured image over the whole screen; a click or a key closes it (it is
    /// hidden and shown again for the next image).
    /// </summary>
    public class FullScreenView : Form
    {
        private readonly PictureBox picture;
        private ImageData view;

        public FullScreenView()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
            WindowState = FormWindowState.Maximized;
            BackColor = Color.Black;
            ShowInTaskbar = false;
            KeyPreview = true;
            picture = new PictureBox();
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Click += delegate { Hide(); };
            Controls.Add(picture);
        }

        /// <summary>
        /// The image shown (null: none).
        /// </summary>
        public ImageData View
        {
            get { return view; }
            set
            {
                view = value;
                Image old = picture.Image;
                picture.Image = value == null ? null : new ImageTool().Combine(value);
                if (old != null)
                {
                    old.Dispose();
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

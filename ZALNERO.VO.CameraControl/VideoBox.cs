using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZALNERO.VO.CameraControl
{
    /// <summary>
    /// Shows the camera's live frames. Frames arrive on the capture thread as bottom-up DIB rows; the
    /// box keeps an upright copy and counts the frames of the last second (FPS).
    /// </summary>
    public class VideoBox : PictureBox
    {
        private readonly object sync = new object();
        private readonly Queue<DateTime> frameTimes = new Queue<DateTime>();
        private Bitmap frame;

        public VideoBox()
        {
            BackColor = Color.Black;
        }

        public Image LiveViewImage
        {
            set
            {
                Bitmap copy = UprightCopy((Bitmap)value);
                Bitmap old;
                lock (sync)
                {
                    old = frame;
                    frame = copy;
                    frameTimes.Enqueue(DateTime.Now);
                }
                if (old != null)
                {
                    old.Dispose();
                }
                try
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new MethodInvoker(Invalidate));
                    }
                }
                catch (InvalidOperationException)
                {
                    // The box was closed while the frame arrived.
                }
            }
        }

        /// <summary>
        /// Frames shown in the last second.
        /// </summary>
        public int FPS
        {
            get
            {
                lock (sync)
                {
                    while (frameTimes.Count > 0 && (DateTime.Now - frameTimes.Peek()).TotalMilliseconds > 1000)
                    {
                        frameTimes.Dequeue();
                    }
                    return frameTimes.Count;
                }
            }
        }

        /// <summary>
        /// The frame turned upright. It is cloned into a 32-bit bitmap first: libgdiplus draws a 24-bit
        /// bitmap made over a memory block (as the camera's frames are) as empty.
        /// </summary>
        private static Bitmap UprightCopy(Bitmap source)
        {
            Bitmap copy = source.Clone(new Rectangle(0, 0, source.Width, source.Height), PixelFormat.Format32bppArgb);
            copy.RotateFlip(RotateFlipType.RotateNoneFlipY);
            return copy;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            lock (sync)
            {
                if (frame != null)
                {
                    pe.Graphics.DrawImage(frame, ClientRectangle);
                }
            }
        }
    }
}

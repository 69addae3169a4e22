namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A round button that can stay checked; a checked button is drawn with a ring.
    /// </summary>
    public class RoundButton : Button
    {
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Invalidate(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            using (GraphicsPath path = new GraphicsPath())
            {
                // The click region is clipped to the ellipse inside the bounds, so clicks outside
                // the circle miss the button. It is rebuilt on every resize to follow the new
                // size.
                path.AddEllipse(0, 0, Width, Height);
                Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (isChecked)
            {
                pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen pen = new Pen(ForeColor, 3F))
                {
                    // A 3-pixel pen is centred on its path, so the ring is inset by 2 and shrunk
                    // by 5 to stay inside the clipped ellipse.
                    pevent.Graphics.DrawEllipse(pen, 2, 2, Width - 5, Height - 5);
                }
            }
        }
    }
}

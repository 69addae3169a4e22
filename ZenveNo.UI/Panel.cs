namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A panel whose background is drawn with rounded corners and, if asked, a drop shadow.
    /// </summary>
    public class Panel : System.Windows.Forms.Panel
    {
        private const int Radius = 6;
        private const int ShadowDepth = 3;

        private Corners roundCorners = Corners.None;
        private bool dropShadow;

        public Panel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Corners RoundCorners
        {
            get { return roundCorners; }
            set { roundCorners = value; Invalidate(); }
        }

        public bool DropShadow
        {
            get { return dropShadow; }
            set { dropShadow = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // With neither rounding nor a shadow the standard rectangle fill is enough.
            if (roundCorners == Corners.None && !dropShadow)
            {
                base.OnPaintBackground(e);
                return;
            }

            // The corners outside the rounded shape show the parent, as a transparent panel would.
            if (Parent != null)
            {
                ButtonRenderer.DrawParentBackground(e.Graphics, ClientRectangle, this);
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            if (dropShadow)
            {
                // The body shrinks by ShadowDepth so that the body and its offset shadow fit the
                // control together. A 100x50 panel gets a body from 0,0 to 96,46 and a shadow from
                // 3,3 to 99,49.
                bounds.Width -= ShadowDepth;
                bounds.Height -= ShadowDepth;
                Rectangle shadow = bounds;
                shadow.Offset(ShadowDepth, ShadowDepth);
                using (GraphicsPath path = Shapes.GetRectanglePath(shadow, roundCorners, Radius))
                using (Brush brush = new SolidBrush(Color.FromArgb(60, Color.Black)))
                {
                    g.FillPath(brush, path);
                }
            }
            using (GraphicsPath path = Shapes.GetRectanglePath(bounds, roundCorners, Radius))
            {
                using (Brush brush = new SolidBrush(BackColor))
                {
                    g.FillPath(brush, path);
                }
                if (BackgroundImage != null)
                {
                    // The image is clipped to the rounded shape and stretched to the body's
                    // bounds.
                    g.SetClip(path);
                    g.DrawImage(BackgroundImage, bounds);
                    g.ResetClip();
                }
            }
        }
    }
}

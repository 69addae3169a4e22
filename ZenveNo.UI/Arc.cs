namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A half-circle arc drawn in the fore colour, opening to the side Align names.
    /// </summary>
    public class Arc : Control
    {
        public enum Alignment
        {
            Left
        }

        private Alignment align = Alignment.Left;

        public Arc()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Alignment Align
        {
            get { return align; }
            set { align = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(ForeColor, 2F))
            {
                // Left: the arc bulges to the left, its ends at the top and bottom of the right edge.
                Rectangle circle = new Rectangle(1, 1, 2 * Width - 3, Height - 3);
                if (circle.Width > 0 && circle.Height > 0)
                {
                    e.Graphics.DrawArc(pen, circle, 90, 180);
                }
            }
        }
    }
}

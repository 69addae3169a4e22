namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A user control whose background is a vertical gradient from a lighter shade of BackColor
    /// at the top to BackColor at the bottom.
    /// </summary>
    public class GradientUserControl : UserControl
    {
        public GradientUserControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle bounds = ClientRectangle;
            if (bounds.Width <= 0 || bounds.Height <= 0 || BackColor.A == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (Brush brush = new LinearGradientBrush(bounds, ControlPaint.Light(BackColor), BackColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
        }
    }
}

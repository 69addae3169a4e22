namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A table layout panel whose cells are painted in its BackColor, CellSpacing pixels apart
    /// (the gaps show the parent), with rounded cell corners when RoundedCorners is set.
    /// </summary>
    public class TableLayoutPanel : System.Windows.Forms.TableLayoutPanel
    {
        private const int Radius = 4;

        private float cellSpacing;
        private bool roundedCorners;

        public TableLayoutPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        public float CellSpacing
        {
            get { return cellSpacing; }
            set { cellSpacing = value; Invalidate(); }
        }

        public bool RoundedCorners
        {
            get { return roundedCorners; }
            set { roundedCorners = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (cellSpacing <= 0 && !roundedCorners)
            {
                base.OnPaintBackground(e);
                return;
            }
            if (Parent != null)
            {
                ButtonRenderer.DrawParentBackground(e.Graphics, ClientRectangle, this);
            }
            if (BackColor.A == 0)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int[] widths = GetColumnWidths();
            int[] heights = GetRowHeights();
            int gap = (int)(cellSpacing / 2);
            using (Brush brush = new SolidBrush(BackColor))
            {
                int y = 0;
                foreach (int h in heights)
                {
                    int x = 0;
                    foreach (int w in widths)
                    {
                        Rectangle cell = new Rectangle(x + gap, y + gap, w - 2 * gap - 1, h - 2 * gap - 1);
                        if (cell.Width > 0 && cell.Height > 0)
                        {
                            using (GraphicsPath path = Shapes.GetRectanglePath(cell, roundedCorners ? Corners.All : Corners.None, Radius))
                            {
                                e.Graphics.FillPath(brush, path);
                            }
                        }
                        x += w;
                    }
                    y += h;
                }
            }
        }
    }
}

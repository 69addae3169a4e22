namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A table layout panel whose cells are painted in its BackColor, CellSpacing pixels apart
    /// (the gaps show the parent), with rounded cell corners when RoundedCorners is set; it takes
    /// the designer's layout settings from the resources.
    /// </summary>
    public class TableLayoutPanel : System.Windows.Forms.TableLayoutPanel
    {
        private const int Radius = 4;

        private float cellSpacing;
        private bool roundedCorners;
        private TableLayoutSettings designerSettings;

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

        /// <summary>
        /// The designer's layout settings as a form's resources hold them (each control's cell by
        /// its name, the column and row styles). Mono's panel refuses settings set from outside, so
        /// they are kept and take effect at the next layout, when the controls carry their names.
        /// </summary>
        public new TableLayoutSettings LayoutSettings
        {
            get { return base.LayoutSettings; }
            set { designerSettings = value; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            TableLayoutSettings settings = designerSettings;
            designerSettings = null;
            if (settings != null)
            {
                if (settings.ColumnStyles.Count > 0)
                {
                    ColumnStyles.Clear();
                    foreach (ColumnStyle style in settings.ColumnStyles)
                    {
                        ColumnStyles.Add(new ColumnStyle(style.SizeType, style.Width));
                    }
                    ColumnCount = ColumnStyles.Count;
                }
                if (settings.RowStyles.Count > 0)
                {
                    RowStyles.Clear();
                    foreach (RowStyle style in settings.RowStyles)
                    {
                        RowStyles.Add(new RowStyle(style.SizeType, style.Height));
                    }
                    RowCount = RowStyles.Count;
                }
                foreach (Control control in Controls)
                {
                    int column = settings.GetColumn(control.Name);
                    int row = settings.GetRow(control.Name);
                    if (column >= 0 && row >= 0)
                    {
                        SetCellPosition(control, new TableLayoutPanelCellPosition(column, row));
                    }
                }
            }
            base.OnLayout(levent);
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

namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A tab control that draws its tabs itself: the selected tab filled with TabColor, the others
    /// outlined (SolidRect, Touch) or underlined (Lines); Standard1 keeps the system tabs.
    /// </summary>
    public class TabControl : System.Windows.Forms.TabControl
    {
        public enum PaintTypes
        {
            Standard1,
            SolidRect,
            Lines,
            Touch
        }

        private PaintTypes paintType = PaintTypes.Standard1;
        private Color tabColor = Color.FromArgb(60, 255, 255, 255);

        public PaintTypes PaintType
        {
            get { return paintType; }
            set
            {
                paintType = value;
                // Only the owner-draw modes raise DrawItem, so Standard1 leaves all drawing to the
                // system and OnDrawItem's drawing applies only to the others.
                DrawMode = value == PaintTypes.Standard1 ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
                Invalidate();
            }
        }

        public Color TabColor
        {
            get { return tabColor; }
            set { tabColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Guards against an index outside TabPages before it is used below.
            if (e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }
            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            bool selected = e.Index == SelectedIndex;
            // Unselected tabs get a third of TabColor's alpha; the default 60 gives 20.
            using (Brush fill = new SolidBrush(selected ? tabColor : Color.FromArgb(tabColor.A / 3, tabColor)))
            {
                g.FillRectangle(fill, bounds);
            }
            using (Pen pen = new Pen(tabColor))
            {
                if (paintType == PaintTypes.Lines)
                {
                    if (selected)
                    {
                        g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                    }
                }
                else
                {
                    // Shrunk by 1 so the right and bottom edges fall inside the bounds. SolidRect
                    // and Touch both take this outline.
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
            TextRenderer.DrawText(g, TabPages[e.Index].Text, Font, bounds, TabPages[e.Index].ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}

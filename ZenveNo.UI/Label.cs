namespace ZenveNo.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A label that paints its own background (solid, gradient, ellipse), an optional border with
    /// rounded corners, and its text.
    /// </summary>
    public class Label : System.Windows.Forms.Label
    {
        /// <summary>
        /// How the label paints its background. Normal and the names that have no look of their
        /// own paint like a standard label.
        /// </summary>
        public enum PaintTypes
        {
            Normal,
            NoGradient,
            Solid,
            BackColor,
            Gradient,
            GradientVerticalInverted,
            BorderOnly,
            Ellipse,
            Warning,
            Shadow,
            Themed,
            Excel2007,
            Gdi,
            DrawString,
            Painted,
            Faces,
            Custom
        }

        private PaintTypes paintType = PaintTypes.Normal;
        private Color borderColor = Color.Empty;
        private float borderWidth = 1F;
        private Corners roundCorners = Corners.None;
        private int cornerRadius = 5;
        private bool trim = true;
        private ContentAlignment requiredIndicatorAlign = ContentAlignment.TopRight;
        private Color requiredColor = Color.Red;

        public Label()
        {
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaintBackground and
            // OnPaint. SupportsTransparentBackColor lets BackColor carry an alpha below 255, which
            // both paint methods test. ResizeRedraw repaints everything on resize, since the shape
            // and the text alignment depend on the full size.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        [DefaultValue(PaintTypes.Normal)]
        public PaintTypes PaintType
        {
            get { return paintType; }
            set { paintType = value; Invalidate(); }
        }

        /// <summary>Colour of the border; Color.Empty draws none.</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [DefaultValue(1F)]
        public float BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Invalidate(); }
        }

        [DefaultValue(Corners.None)]
        public Corners RoundCorners
        {
            get { return roundCorners; }
            set { roundCorners = value; Invalidate(); }
        }

        [DefaultValue(5)]
        public int CornerRadius
        {
            get { return cornerRadius; }
            set { cornerRadius = value; Invalidate(); }
        }

        /// <summary>Text that does not fit ends in an ellipsis; false lets it be cut.</summary>
        [DefaultValue(true)]
        public bool Trim
        {
            get { return trim; }
            set { trim = value; Invalidate(); }
        }

        /// <summary>Corner where the Warning look puts its mark.</summary>
        [DefaultValue(ContentAlignment.TopRight)]
        public ContentAlignment RequiredIndicatorAlign
        {
            get { return requiredIndicatorAlign; }
            set { requiredIndicatorAlign = value; Invalidate(); }
        }

        /// <summary>Colour of the Warning look's mark.</summary>
        public Color RequiredColor
        {
            get { return requiredColor; }
            set { requiredColor = value; Invalidate(); }
        }

        /// <summary>
        /// Where the label's shape does not fill its rectangle (rounded corners, ellipse, border
        /// only, gradient) the parent shows through; otherwise the standard background is drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // This list must name every look whose shape leaves part of the rectangle unfilled. A
            // look like that which is missing here gets the standard background in its corners.
            bool shaped = roundCorners != Corners.None || paintType == PaintTypes.Ellipse
                || paintType == PaintTypes.BorderOnly || paintType == PaintTypes.Gradient
                || paintType == PaintTypes.GradientVerticalInverted;
            if (!shaped)
            {
                base.OnPaintBackground(pevent);
                return;
            }
            if (Parent != null)
            {
                // Mono draws no parent background here (the label stayed black where its shape
                // or a see-through BackColor let the parent show): the colour of the nearest
                // ancestor that has one shows instead.
                Control back = Parent;
                // The walk stops at the topmost ancestor whatever that ancestor's alpha is.
                while (back.BackColor.A == 0 && back.Parent != null)
                    back = back.Parent;
                using (Brush brush = new SolidBrush(back.BackColor))
                    pevent.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel less than the size keeps the right and bottom border strokes inside the
            // control. For example, a 100x20 label paints within 0..99 by 0..19.
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);

            // The same path shapes the background fill and the border, so the two outlines always
            // match.
            using (GraphicsPath path = Shapes.GetRectanglePath(bounds, roundCorners, cornerRadius))
            {
                // Layers go back to front: background, image, text, warning mark, then border, so
                // the border stays on top.
                PaintBackground(g, bounds, path);

                if (Image != null)
                {
                    Rectangle imageBounds = CalcImageRenderBounds(Image, ClientRectangle, ImageAlign);
                    g.DrawImage(Image, imageBounds);
                }

                PaintText(g);

                if (paintType == PaintTypes.Warning)
                {
                    PaintRequiredIndicator(g);
                }

                // Ellipse is left out because PaintBackground draws its border as an ellipse
                // instead of as this path.
                if (!borderColor.IsEmpty && borderWidth > 0 && paintType != PaintTypes.Ellipse)
                {
                    using (Pen pen = new Pen(borderColor, borderWidth))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }

        private void PaintBackground(Graphics g, Rectangle bounds, GraphicsPath path)
        {
            // LinearGradientBrush throws on a zero-width or zero-height rectangle, so a collapsed
            // label must stop here. A fully transparent BackColor leaves whatever
            // OnPaintBackground drew.
            if (BackColor.A == 0 || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            switch (paintType)
            {
                case PaintTypes.BorderOnly:
                    return;
                case PaintTypes.Gradient:
                case PaintTypes.GradientVerticalInverted:
                    // Gradient runs from the lighter colour at the top to BackColor at the bottom;
                    // the inverted look swaps the two.
                    Color light = ControlPaint.Light(BackColor);
                    bool inverted = paintType == PaintTypes.GradientVerticalInverted;
                    using (Brush brush = new LinearGradientBrush(bounds, inverted ? BackColor : light,
                        inverted ? light : BackColor, LinearGradientMode.Vertical))
                    {
                        g.FillPath(brush, path);
                    }
                    return;
                case PaintTypes.Ellipse:
                    using (Brush brush = new SolidBrush(BackColor))
                    {
                        g.FillEllipse(brush, bounds);
                    }
                    if (!borderColor.IsEmpty && borderWidth > 0)
                    {
                        using (Pen pen = new Pen(borderColor, borderWidth))
                        {
                            g.DrawEllipse(pen, bounds);
                        }
                    }
                    return;
                default:
                    // A plain rectangle was filled by OnPaintBackground already.
                    if (roundCorners == Corners.None)
                    {
                        return;
                    }
                    using (Brush brush = new SolidBrush(BackColor))
                    {
                        g.FillPath(brush, path);
                    }
                    return;
            }
        }

        private void PaintText(Graphics g)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }
            Rectangle textBounds = new Rectangle(Padding.Left, Padding.Top,
                Width - Padding.Horizontal, Height - Padding.Vertical);
            using (StringFormat format = Shapes.GetStringFormat(TextAlign))
            {
                // With UseMnemonic an ampersand underlines the next character; without it the
                // ampersand is drawn as written.
                format.HotkeyPrefix = UseMnemonic ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.None;
                if (trim)
                {
                    format.Trimming = StringTrimming.EllipsisCharacter;
                }
                if (RightToLeft == RightToLeft.Yes)
                {
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                }
                Color foreColor = Enabled ? ForeColor : SystemColors.GrayText;
                if (paintType == PaintTypes.Shadow)
                {
                    // The shadow is drawn first, one pixel down and right, so the real text covers
                    // it. Its alpha of 80 keeps it faint.
                    using (Brush shadow = new SolidBrush(Color.FromArgb(80, Color.Black)))
                    {
                        Rectangle shadowBounds = textBounds;
                        shadowBounds.Offset(1, 1);
                        g.DrawString(Text, Font, shadow, shadowBounds, format);
                    }
                }
                using (Brush brush = new SolidBrush(foreColor))
                {
                    g.DrawString(Text, Font, brush, textBounds, format);
                }
            }
        }

        /// <summary>
        /// The mark is a 6-pixel dot kept 1 pixel in from the edge. On a 100-wide label the right
        /// column gives x = 93 and the centre column gives x = 47.
        /// </summary>
        private void PaintRequiredIndicator(Graphics g)
        {
            const int size = 6;
            int x;
            int y;
            switch (requiredIndicatorAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = 1;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    x = (Width - size) / 2;
                    break;
                // Every right-hand alignment falls here.
                default:
                    x = Width - size - 1;
                    break;
            }
            switch (requiredIndicatorAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = 1;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    y = (Height - size) / 2;
                    break;
                // Every bottom alignment falls here.
                default:
                    y = Height - size - 1;
                    break;
            }
            using (Brush brush = new SolidBrush(requiredColor))
            {
                g.FillEllipse(brush, x, y, size, size);
            }
        }
    }
}

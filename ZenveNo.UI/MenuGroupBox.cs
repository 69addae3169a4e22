namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A group box with a caption bar that collapses the box to the bar and expands it again:
    /// a click on the bar toggles it when CanToggle is set, Collapse() folds it from code.
    /// Collapsed and Expanded are raised after the height has changed.
    /// </summary>
    public class MenuGroupBox : System.Windows.Forms.GroupBox
    {
        /// <summary>How the caption text is laid out in the bar.</summary>
        public enum FormatFlag
        {
            None,
            Default,
            Normal,
            NoWrap,
            TextOnly,
            LeadingEllipsisFormat,
            SecondWordOnNewLine
        }

        /// <summary>How the caption bar is painted.</summary>
        public enum CaptionStyleEnum
        {
            Normal,
            Default,
            Header,
            Gradient,
            Square,
            IASP,
            Inset,
            Style1,
            Tongue
        }

        public delegate void ExpandedHandler(MenuGroupBox sender);

        public delegate void CollapsedHandler(MenuGroupBox sender);

        private const int Radius = 5;
        private const int GlyphSize = 8;

        private FormatFlag captionFormatFlag = FormatFlag.Normal;
        private CaptionStyleEnum captionStyle = CaptionStyleEnum.Normal;
        private StringAlignment captionAlignment = StringAlignment.Near;
        private bool hideControlsInCaption;
        private bool canToggle = true;
        private Corners roundedCorners = Corners.None;
        private bool collapsed;
        /// <summary>
        /// This holds the height saved by Collapse and restored by Expand. It has meaning only
        /// while collapsed is true.
        /// </summary>
        private int expandedHeight;

        public event ExpandedHandler Expanded;

        public event CollapsedHandler Collapsed;

        public MenuGroupBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public FormatFlag CaptionFormatFlag
        {
            get { return captionFormatFlag; }
            set { captionFormatFlag = value; Invalidate(); }
        }

        public CaptionStyleEnum CaptionStyle
        {
            get { return captionStyle; }
            set { captionStyle = value; Invalidate(); }
        }

        /// <summary>Horizontal place of the caption in the bar.</summary>
        public StringAlignment CaptionAlignment
        {
            get { return captionAlignment; }
            set { captionAlignment = value; Invalidate(); }
        }

        /// <summary>The caption's horizontal place, as CaptionAlignment in HorizontalAlignment terms.</summary>
        public HorizontalAlignment CaptionTextAlign
        {
            get
            {
                return captionAlignment == StringAlignment.Center ? HorizontalAlignment.Center
                    : (captionAlignment == StringAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left);
            }
            set
            {
                CaptionAlignment = value == HorizontalAlignment.Center ? StringAlignment.Center
                    : (value == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near);
            }
        }

        /// <summary>When set, child controls lying in the caption bar are hidden while the box is collapsed.</summary>
        public bool HideControlsInCaption
        {
            get { return hideControlsInCaption; }
            set { hideControlsInCaption = value; }
        }

        /// <summary>Whether a click on the caption bar collapses and expands the box.</summary>
        public bool CanToggle
        {
            get { return canToggle; }
            set { canToggle = value; Invalidate(); }
        }

        public Corners RoundedCorners
        {
            get { return roundedCorners; }
            set { roundedCorners = value; Invalidate(); }
        }

        /// <summary>Height of the caption bar: the height of the box when collapsed.</summary>
        private int CaptionHeight
        {
            get
            {
                // Two lines are counted only when CaptionText actually inserted a newline, that
                // is, when the text has a space. With Font.Height 13 this gives 19 for one line
                // and 32 for two.
                int lines = captionFormatFlag == FormatFlag.SecondWordOnNewLine && CaptionText.IndexOf('\n') >= 0 ? 2 : 1;
                return Font.Height * lines + 6;
            }
        }

        private string CaptionText
        {
            get
            {
                string text = Text ?? string.Empty;
                if (captionFormatFlag == FormatFlag.SecondWordOnNewLine)
                {
                    int space = text.IndexOf(' ');
                    if (space >= 0)
                    {
                        // Only the first space becomes a line break. "Order Details Form" becomes
                        // "Order" over "Details Form".
                        return text.Substring(0, space) + "\n" + text.Substring(space + 1);
                    }
                }
                return text;
            }
        }

        /// <summary>
        /// Folds the box to its caption bar and raises Collapsed; does nothing if it is folded already.
        /// </summary>
        public void Collapse()
        {
            // Without this guard a second call would save the caption height as expandedHeight,
            // and Expand would then restore the box to bar height.
            if (collapsed)
            {
                return;
            }
            expandedHeight = Height;
            collapsed = true;
            // Children are hidden before the height shrinks, and CaptionHeight is measured at that
            // moment. The event fires last, so handlers see the folded height.
            if (hideControlsInCaption)
            {
                SetCaptionControlsVisible(false);
            }
            Height = CaptionHeight;
            Invalidate();
            if (Collapsed != null)
            {
                Collapsed(this);
            }
        }

        /// <summary>
        /// Unfolds the box to the height it had before Collapse and raises Expanded.
        /// </summary>
        private void Expand()
        {
            if (!collapsed)
            {
                return;
            }
            collapsed = false;
            Height = expandedHeight;
            if (hideControlsInCaption)
            {
                SetCaptionControlsVisible(true);
            }
            Invalidate();
            if (Expanded != null)
            {
                Expanded(this);
            }
        }

        private void SetCaptionControlsVisible(bool visible)
        {
            int captionHeight = CaptionHeight;
            foreach (Control child in Controls)
            {
                // A child counts as in the bar when its top edge lies in it, even if the child
                // reaches below the bar.
                if (child.Top < captionHeight)
                {
                    child.Visible = visible;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Base handlers run before the toggle, so MouseClick subscribers still see the old
            // state.
            base.OnMouseClick(e);
            if (canToggle && e.Button == MouseButtons.Left && e.Y < CaptionHeight)
            {
                if (collapsed)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            // A zero-size box has nothing to paint.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            // The bar is never taller than the box itself.
            int captionHeight = Math.Min(CaptionHeight, bounds.Height);
            Rectangle bar = new Rectangle(0, 0, bounds.Width, captionHeight);

            using (GraphicsPath path = Shapes.GetRectanglePath(bounds, roundedCorners, Radius))
            {
                if (BackColor.A > 0)
                {
                    using (Brush brush = new SolidBrush(BackColor))
                    {
                        g.FillPath(brush, path);
                    }
                }

                PaintCaptionBar(g, bar, path);

                using (Pen pen = new Pen(Color.FromArgb(60, Color.Black)))
                {
                    g.DrawPath(pen, path);
                }
            }

            // The text gets a 4-pixel left inset and, when toggling is on, leaves GlyphSize + 4 on
            // the right for the glyph. A 201-wide box gives 180 pixels of text with the glyph and
            // 192 without.
            Rectangle textBounds = new Rectangle(4, 3, bar.Width - 8 - (canToggle ? GlyphSize + 4 : 0), captionHeight - 3);
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                format.Alignment = captionAlignment;
                format.LineAlignment = StringAlignment.Near;
                // Both flags keep the caption on one line; LeadingEllipsisFormat also cuts
                // overflow with an ellipsis.
                if (captionFormatFlag == FormatFlag.NoWrap || captionFormatFlag == FormatFlag.LeadingEllipsisFormat)
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                }
                if (captionFormatFlag == FormatFlag.LeadingEllipsisFormat)
                {
                    format.Trimming = StringTrimming.EllipsisCharacter;
                }
                g.DrawString(CaptionText, Font, brush, textBounds, format);
            }

            if (canToggle && captionFormatFlag != FormatFlag.TextOnly)
            {
                int x = bar.Right - GlyphSize - 4;
                // The glyph is 8 wide and 4 tall, so this centres it. With captionHeight 19, y = 7
                // and the glyph fills rows 7 to 11. Collapsed points down and expanded points up.
                int y = (captionHeight - GlyphSize / 2) / 2;
                Point[] glyph = collapsed
                    ? new[] { new Point(x, y), new Point(x + GlyphSize, y), new Point(x + GlyphSize / 2, y + GlyphSize / 2) }
                    : new[] { new Point(x, y + GlyphSize / 2), new Point(x + GlyphSize, y + GlyphSize / 2), new Point(x + GlyphSize / 2, y) };
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    g.FillPolygon(brush, glyph);
                }
            }
        }

        private void PaintCaptionBar(Graphics g, Rectangle bar, GraphicsPath outline)
        {
            Region clip = g.Clip;
            // Clipping to the outline keeps the bar's fill inside rounded corners. The previous
            // clip is put back at the end.
            g.SetClip(outline, CombineMode.Intersect);
            // With a transparent BackColor the bar is coloured from Colors.GreenDark.
            Color baseColor = BackColor.A > 0 ? BackColor : Colors.GreenDark;
            switch (captionStyle)
            {
                case CaptionStyleEnum.Gradient:
                    using (Brush brush = new LinearGradientBrush(bar, ControlPaint.Light(baseColor), baseColor, LinearGradientMode.Vertical))
                    {
                        g.FillRectangle(brush, bar);
                    }
                    break;
                case CaptionStyleEnum.Header:
                case CaptionStyleEnum.Square:
                case CaptionStyleEnum.Tongue:
                case CaptionStyleEnum.IASP:
                case CaptionStyleEnum.Style1:
                    using (Brush brush = new SolidBrush(ControlPaint.Dark(baseColor)))
                    {
                        g.FillRectangle(brush, bar);
                    }
                    break;
                case CaptionStyleEnum.Inset:
                    ControlPaint.DrawBorder3D(g, bar, Border3DStyle.SunkenOuter);
                    break;
                // Normal and Default draw only a separator line along the bottom of the bar.
                default:
                    using (Pen pen = new Pen(Color.FromArgb(60, Color.Black)))
                    {
                        g.DrawLine(pen, bar.Left, bar.Bottom - 1, bar.Right, bar.Bottom - 1);
                    }
                    break;
            }
            g.Clip = clip;
        }
    }
}

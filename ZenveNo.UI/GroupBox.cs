namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A group box that paints its own background, frame and caption; the caption can be broken
    /// into lines (CaptionFormat) and aligned (CaptionTextAlign).
    /// </summary>
    public class GroupBox : System.Windows.Forms.GroupBox
    {
        /// <summary>
        /// How the box is painted. Normal and the names without a look of their own draw a frame
        /// with the caption in its top line.
        /// </summary>
        public enum PaintTypes
        {
            Normal,
            normal,
            Themed,
            Theme1,
            WindowsXP,
            Window,
            Style1,
            Envision,
            Custom,
            Border,
            LineArround,
            PaintRectangle1,
            Flat,
            Transparent,
            SolidRect,
            Panel,
            YellowBackground,
            Gradient,
            PaintGradientBackground,
            Rounded,
            LeftRight,
            TopLine
        }

        /// <summary>
        /// Corner radius in pixels, used only for Rounded and Custom.
        /// </summary>
        private const int Radius = 5;

        private Wrap captionFormat = Wrap.None;
        private HorizontalAlignment captionTextAlign = HorizontalAlignment.Left;
        private PaintTypes paintType = PaintTypes.Normal;
        private bool makeRoomForImage = true;

        public GroupBox()
        {
            // UserPaint with AllPaintingInWmPaint means OnPaint draws everything, background
            // included. ResizeRedraw repaints the whole box on every size change.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Wrap CaptionFormat
        {
            get { return captionFormat; }
            // Each setter repaints, because these values only affect OnPaint.
            set { captionFormat = value; Invalidate(); }
        }

        public HorizontalAlignment CaptionTextAlign
        {
            get { return captionTextAlign; }
            set { captionTextAlign = value; Invalidate(); }
        }

        public PaintTypes PaintType
        {
            get { return paintType; }
            set { paintType = value; Invalidate(); }
        }

        /// <summary>When set, the caption starts after the space BackgroundImage takes at the left.</summary>
        public bool MakeRoomForImage
        {
            get { return makeRoomForImage; }
            set { makeRoomForImage = value; Invalidate(); }
        }

        /// <summary>
        /// The caption with the line breaks its wrap style asks for.
        /// </summary>
        internal static string FormatCaption(string text, Wrap wrap)
        {
            // Null and empty both give an empty string, so OnPaint can use Length without a null
            // check.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            switch (wrap)
            {
                case Wrap.FirstWord:
                    // FirstWord breaks at the first space and drops it, so "Left ear" becomes
                    // "Left\near". Text without a space stays whole.
                    int first = text.IndexOf(' ');
                    return first < 0 ? text : text.Substring(0, first) + "\n" + text.Substring(first + 1);
                case Wrap.Middle:
                    // Middle breaks at the space nearest the centre. For "Output level" (12
                    // characters) the middle is 6 and the space is at 6, so the result is
                    // "Output\nlevel".
                    int middle = text.Length / 2;
                    int before = text.LastIndexOf(' ', middle);
                    int after = text.IndexOf(' ', middle);
                    // On a tie, the space before the middle wins. If there is only one side with a
                    // space, that side is used.
                    int at = before < 0 ? after : (after < 0 ? before : (middle - before <= after - middle ? before : after));
                    return at < 0 ? text : text.Substring(0, at) + "\n" + text.Substring(at + 1);
                default:
                    return text;
            }
        }

        /// <summary>
        /// A string format for the caption: wrap style and horizontal alignment.
        /// </summary>
        internal static StringFormat CaptionStringFormat(Wrap wrap, HorizontalAlignment align)
        {
            StringFormat format = new StringFormat();
            // Center maps to Center and Right maps to Far. Anything else is Near, which is left.
            format.Alignment = align == HorizontalAlignment.Center ? StringAlignment.Center
                : (align == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near);
            format.LineAlignment = StringAlignment.Near;
            // An & in the caption is hidden and underlines the letter after it.
            format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            // NoWrap keeps the caption on one line, and Ellipsis also cuts it with an ellipsis.
            // Every other style, FirstWord and Middle included, may still wrap at the width.
            if (wrap == Wrap.NoWrap || wrap == Wrap.Ellipsis)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = wrap == Wrap.Ellipsis ? StringTrimming.EllipsisCharacter : StringTrimming.None;
            }
            return format;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            string caption = FormatCaption(Text, captionFormat);
            // The image takes its width plus a 4 px gap. A 16 px image moves the caption from x 8
            // to 28 and takes 20 px off its width.
            int imageRoom = (makeRoomForImage && BackgroundImage != null) ? BackgroundImage.Width + 4 : 0;
            // There is an 8 px margin on each side, so a 200 px box with no image gives the
            // caption 184 px.
            Rectangle captionBounds = new Rectangle(8 + imageRoom, 0, Width - 16 - imageRoom, Height);
            SizeF captionSize;
            using (StringFormat format = CaptionStringFormat(captionFormat, captionTextAlign))
            {
                // Measured at the bounds' width, so a wrapped caption gets its real height.
                captionSize = caption.Length == 0 ? SizeF.Empty : g.MeasureString(caption, Font, captionBounds.Width, format);
                // The frame starts half a font height down, so its top line runs through the
                // caption's first line.
                int top = Font.Height / 2;
                // The -1 keeps the right and bottom lines inside the control.
                Rectangle frame = new Rectangle(0, top, Width - 1, Height - top - 1);
                // The frame is drawn first, so the caption backing then covers the line behind the
                // text.
                PaintFrame(g, frame);

                if (caption.Length > 0)
                {
                    // Transparent, TopLine and LeftRight, and a BackColor with alpha 0, get no
                    // backing behind the caption.
                    if (paintType != PaintTypes.Transparent && paintType != PaintTypes.TopLine
                        && paintType != PaintTypes.LeftRight && BackColor.A > 0)
                    {
                        float x = captionBounds.X;
                        // The backing's x follows the alignment. Centred text starts at half the
                        // leftover width.
                        if (captionTextAlign == HorizontalAlignment.Center)
                            x += (captionBounds.Width - captionSize.Width) / 2;
                        else if (captionTextAlign == HorizontalAlignment.Right)
                            x += captionBounds.Width - captionSize.Width;
                        using (Brush back = new SolidBrush(BackColor))
                        {
                            // The backing is 2 px wider than the measured text on each side.
                            g.FillRectangle(back, x - 2, 0, captionSize.Width + 4, captionSize.Height);
                        }
                    }
                    // A disabled box draws its caption in GrayText.
                    using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                    {
                        g.DrawString(caption, Font, brush, captionBounds, format);
                    }
                }
            }
        }

        private void PaintFrame(Graphics g, Rectangle frame)
        {
            // A box too small for a frame, such as one shorter than half the font height plus one
            // pixel, gets no frame or fill.
            if (frame.Width <= 0 || frame.Height <= 0)
            {
                return;
            }
            // Only Rounded and Custom get round corners.
            Corners corners = (paintType == PaintTypes.Rounded || paintType == PaintTypes.Custom) ? Corners.All : Corners.None;
            using (GraphicsPath path = Shapes.GetRectanglePath(frame, corners, Radius))
            {
                // With an alpha-0 BackColor the background is not filled for any style.
                if (BackColor.A > 0)
                {
                    switch (paintType)
                    {
                        case PaintTypes.Gradient:
                        case PaintTypes.PaintGradientBackground:
                            // Runs from a lighter BackColor at the top to BackColor at the bottom.
                            using (Brush brush = new LinearGradientBrush(frame, ControlPaint.Light(BackColor), BackColor, LinearGradientMode.Vertical))
                            {
                                g.FillPath(brush, path);
                            }
                            break;
                        case PaintTypes.YellowBackground:
                            g.FillPath(Brushes.LightYellow, path);
                            break;
                        case PaintTypes.Transparent:
                            break;
                        default:
                            using (Brush brush = new SolidBrush(BackColor))
                            {
                                g.FillPath(brush, path);
                            }
                            break;
                    }
                }

                // The line colour is a darker BackColor, or a darker Control colour when BackColor
                // is fully transparent.
                Color line = ControlPaint.Dark(BackColor.A > 0 ? BackColor : SystemColors.Control);
                using (Pen pen = new Pen(line))
                {
                    switch (paintType)
                    {
                        // These styles draw no line at all.
                        case PaintTypes.Transparent:
                        case PaintTypes.Flat:
                        case PaintTypes.Panel:
                        case PaintTypes.SolidRect:
                            break;
                        case PaintTypes.TopLine:
                            g.DrawLine(pen, frame.Left, frame.Top, frame.Right, frame.Top);
                            break;
                        case PaintTypes.LeftRight:
                            g.DrawLine(pen, frame.Left, frame.Top, frame.Left, frame.Bottom);
                            g.DrawLine(pen, frame.Right, frame.Top, frame.Right, frame.Bottom);
                            break;
                        default:
                            g.DrawPath(pen, path);
                            break;
                    }
                }
            }
        }
    }
}

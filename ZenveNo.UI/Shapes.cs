namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;

    /// <summary>
    /// Drawing helpers shared by the controls and the print elements.
    /// </summary>
    public static class Shapes
    {
        /// <summary>
        /// Path of a rectangle whose chosen corners are rounded with the given radius.
        /// </summary>
        public static GraphicsPath GetRectanglePath(Rectangle bounds, Corners corners, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(radius * 2, Math.Min(bounds.Width, bounds.Height));
            if (d <= 0 || corners == Corners.None)
            {
                path.AddRectangle(bounds);
                return path;
            }

            if ((corners & Corners.TopLeft) != 0)
                path.AddArc(bounds.Left, bounds.Top, d, d, 180, 90);
            else
                path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Top);

            if ((corners & Corners.TopRight) != 0)
                path.AddArc(bounds.Right - d, bounds.Top, d, d, 270, 90);
            else
                path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Top);

            if ((corners & Corners.BottomRight) != 0)
                path.AddArc(bounds.Right - d, bounds.Bottom - d, d, d, 0, 90);
            else
                path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Bottom);

            if ((corners & Corners.BottomLeft) != 0)
                path.AddArc(bounds.Left, bounds.Bottom - d, d, d, 90, 90);
            else
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Turns the graphics by the rotation (degrees) about the centre of rect. For a quarter
        /// turn the rectangle's width and height are swapped so that drawing into rect after the
        /// call fills the original area.
        /// </summary>
        public static void Rotate(Graphics g, ref Rectangle rect, float rotation)
        {
            float angle = rotation % 360;
            if (angle == 0)
            {
                return;
            }

            float cx = rect.X + rect.Width / 2f;
            float cy = rect.Y + rect.Height / 2f;
            g.TranslateTransform(cx, cy);
            g.RotateTransform(angle);
            g.TranslateTransform(-cx, -cy);

            if (Math.Abs(angle) == 90 || Math.Abs(angle) == 270)
            {
                rect = new Rectangle(
                    (int)(cx - rect.Height / 2f),
                    (int)(cy - rect.Width / 2f),
                    rect.Height,
                    rect.Width);
            }
        }

        /// <summary>
        /// The font (same family and style as font) whose size, between minSize and maxSize, is
        /// the largest at which text still fits into size.
        /// </summary>
        public static Font ScaleFont(Graphics g, float minSize, float maxSize, SizeF size, string text, Font font, StringFormat format)
        {
            float low = minSize;
            float high = maxSize;
            while (high - low > 0.5f)
            {
                float mid = (low + high) / 2f;
                using (Font test = new Font(font.FontFamily, mid, font.Style, font.Unit))
                {
                    SizeF measured = g.MeasureString(text ?? string.Empty, test, (int)Math.Max(1, size.Width), format);
                    if (measured.Width <= size.Width && measured.Height <= size.Height)
                        low = mid;
                    else
                        high = mid;
                }
            }
            return new Font(font.FontFamily, low, font.Style, font.Unit);
        }

        /// <summary>
        /// Draws text into bounds, aligned as a label aligns it.
        /// </summary>
        public static void DrawText(Graphics g, Rectangle bounds, string text, Font font, ContentAlignment align, Color color, HotkeyPrefix hotkey)
        {
            DrawText(g, bounds, text, font, align, color, hotkey, false);
        }

        /// <summary>
        /// Draws text into bounds, aligned as a label aligns it; wordWrap lets it break into lines.
        /// </summary>
        public static void DrawText(Graphics g, Rectangle bounds, string text, Font font, ContentAlignment align, Color color, HotkeyPrefix hotkey, bool wordWrap)
        {
            using (StringFormat format = GetStringFormat(align))
            using (Brush brush = new SolidBrush(color))
            {
                format.HotkeyPrefix = hotkey;
                if (!wordWrap)
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                }
                g.DrawString(text, font, brush, bounds, format);
            }
        }

        /// <summary>
        /// Draws text into bounds with the flags and trimming of format, placed as align says.
        /// </summary>
        public static void DrawText(Graphics g, Rectangle bounds, string text, Font font, ContentAlignment align, Color color, StringFormat format)
        {
            using (StringFormat placed = GetStringFormat(align))
            using (StringFormat used = (StringFormat)format.Clone())
            using (Brush brush = new SolidBrush(color))
            {
                used.Alignment = placed.Alignment;
                used.LineAlignment = placed.LineAlignment;
                g.DrawString(text, font, brush, bounds, used);
            }
        }

        /// <summary>
        /// Draws image at its own size inside bounds, placed as align says.
        /// </summary>
        public static void DrawImage(Graphics g, RectangleF bounds, Image image, ContentAlignment align)
        {
            if (image == null)
            {
                return;
            }
            float x;
            float y;
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = bounds.Left;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    x = bounds.Left + (bounds.Width - image.Width) / 2f;
                    break;
                default:
                    x = bounds.Right - image.Width;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = bounds.Top;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    y = bounds.Top + (bounds.Height - image.Height) / 2f;
                    break;
                default:
                    y = bounds.Bottom - image.Height;
                    break;
            }
            g.DrawImage(image, x, y, image.Width, image.Height);
        }

        /// <summary>
        /// A string format that places text in a rectangle the way align places it.
        /// </summary>
        public static StringFormat GetStringFormat(ContentAlignment align)
        {
            StringFormat format = new StringFormat();
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    format.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    format.Alignment = StringAlignment.Center;
                    break;
                default:
                    format.Alignment = StringAlignment.Far;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    format.LineAlignment = StringAlignment.Center;
                    break;
                default:
                    format.LineAlignment = StringAlignment.Far;
                    break;
            }
            return format;
        }
    }
}

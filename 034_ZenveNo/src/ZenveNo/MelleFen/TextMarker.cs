using System.Drawing;
using Charting.Labels;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Marker showing a text in a box at its position; the box is placed around the point as the
    /// alignment says (e.g. TopCenter: the point is the middle of the box's top edge).
    /// </summary>
    public class TextMarker : Marker
    {
        private readonly ChartLabel label;
        private string text;
        private Font font;
        private Color textColor;
        private Color fillColor;
        private ContentAlignment alignment;
        private TextBoxStyle textBoxStyle;
        private bool marked;

        internal TextMarker(Chart parent, bool xPositionMoveable, bool yPositionMoveable, ContentAlignment alignment)
            : base(parent, xPositionMoveable, yPositionMoveable)
        {
            text = "";
            font = new Font(FontFamily.GenericSansSerif, 8.25f);
            textColor = Color.Black;
            fillColor = Color.White;
            this.alignment = alignment;
            textBoxStyle = TextBoxStyle.Filled;
            label = new ChartLabel(parent, null);
            label.Style().Font = font;
            label.Style().TextColor = textColor;
            label.Style().FillColor = fillColor;
            // No shadow until ShadowSize is set above 0.
            label.Style().ShadowColor = Color.Empty;
            label.Style().SetTextAlignment(alignment);
            // Called after the colour fields are set, as it reads them and the marked flag.
            ApplyBoxStyle();
            // The label is disposed together with the marker.
            AddDisposable(label);
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                uiChanged = true;
                // Text and Marked also tell the chart about the change; the other properties set
                // only the marker's own flag.
                if (parent != null)
                    parent.SetUiChanged(true);
            }
        }

        public Font Font
        {
            get { return font; }
            set
            {
                font = value;
                label.Style().Font = value;
                uiChanged = true;
            }
        }

        public Color TextColor
        {
            get { return textColor; }
            set
            {
                textColor = value;
                label.Style().TextColor = value;
                // The frame uses the text colour, so the box style is applied again.
                ApplyBoxStyle();
                uiChanged = true;
            }
        }

        public Color FillColor
        {
            get { return fillColor; }
            set
            {
                fillColor = value;
                // The fill colour reaches the label only through ApplyBoxStyle, which decides
                // whether the style fills at all.
                ApplyBoxStyle();
                uiChanged = true;
            }
        }

        /// <summary>
        /// Size of the shadow below and right of the box in pixels; 0 for none.
        /// </summary>
        public int ShadowSize
        {
            // The label's shadow size is truncated to whole pixels.
            get { return (int)label.Style().ShadowSize; }
            set
            {
                label.Style().ShadowSize = value;
                // Any size of 0 or less clears the shadow colour. E.g. 3 gives a 3-pixel shadow in
                // black at alpha 60.
                label.Style().ShadowColor = value > 0 ? Color.FromArgb(60, Color.Black) : Color.Empty;
                uiChanged = true;
            }
        }

        public ContentAlignment TextAlignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                label.Style().SetTextAlignment(value);
                uiChanged = true;
            }
        }

        /// <summary>
        /// How the box is drawn: the frame names draw a frame in the text colour and no fill; the
        /// transparent and off names draw the text only; FilledWithBorder, BORDER_FILLING,
        /// BORDER_SHADOW_FILLING and MarkedBanner draw fill and frame; every other name fills.
        /// </summary>
        public TextBoxStyle TextBoxStyle
        {
            get { return textBoxStyle; }
            set
            {
                textBoxStyle = value;
                ApplyBoxStyle();
                uiChanged = true;
            }
        }

        /// <summary>
        /// A marked text marker is framed in its text colour whatever its box style.
        /// </summary>
        public bool Marked
        {
            get { return marked; }
            set
            {
                marked = value;
                ApplyBoxStyle();
                uiChanged = true;
                if (parent != null)
                    parent.SetUiChanged(true);
            }
        }

        /// <summary>
        /// Size of the box in pixels.
        /// </summary>
        public Size TextBoxSize
        {
            // Read from the label, which gets its text and position in UpdateUi.
            get { return label.Bounds.Size; }
        }

        internal override int GetWidth()
        {
            return label.Bounds.Width;
        }

        internal override int GetHeight()
        {
            return label.Bounds.Height;
        }

        internal override bool HitTest(Point location)
        {
            // A hidden marker, or one with no coordinate system, is never hit.
            if (hidden || coordinateSystem == null)
                return false;
            return label.Bounds.Contains(location);
        }

        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            // Render draws the same label under this lock, so text and position change together.
            lock (this)
            {
                label.Text(text);
                label.Position(ScreenPosition);
            }
        }

        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
            // The base marker is drawn even when there is no text.
            base.Render(drawingStrategy);
            // Empty text draws no box at all, not even its fill or frame.
            if (string.IsNullOrEmpty(text))
                return;
            lock (this)
            {
                label.RenderSprite(drawingStrategy);
            }
        }

        private void ApplyBoxStyle()
        {
            // Styles not listed below keep the defaults: fill, no frame.
            bool fill = true;
            bool frame = false;
            switch (textBoxStyle)
            {
                case TextBoxStyle.Frame:
                case TextBoxStyle.FrameOnly:
                case TextBoxStyle.FrameArrow:
                case TextBoxStyle.FramedTransparent:
                case TextBoxStyle.Outline:
                case TextBoxStyle.StringWithMarkedFrame:
                case TextBoxStyle.StringWithColorFrameNotListedOnLegend:
                    fill = false;
                    frame = true;
                    break;
                case TextBoxStyle.FilledTransparent:
                case TextBoxStyle.TransparentBackground:
                case TextBoxStyle.TransparentRectangle:
                case TextBoxStyle.NoLine:
                case TextBoxStyle.Invisible:
                case TextBoxStyle.None:
                case TextBoxStyle.Off:
                    fill = false;
                    break;
                case TextBoxStyle.FilledWithBorder:
                case TextBoxStyle.BORDER_FILLING:
                case TextBoxStyle.BORDER_SHADOW_FILLING:
                case TextBoxStyle.MarkedBanner:
                    frame = true;
                    break;
            }
            // Only the named Color.Transparent counts as no fill; a colour built from ARGB with
            // zero alpha does not equal it.
            label.Style().FillColor = fill && fillColor != Color.Transparent ? fillColor : Color.Empty;
            // Marking adds a frame in the text colour to any style, even to those that otherwise
            // draw only text.
            label.Style().SetWidgetBorderColor(frame || marked ? textColor : Color.Empty);
        }
    }
}

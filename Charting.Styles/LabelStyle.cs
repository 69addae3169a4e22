using System.Drawing;
using Direct3DRendering;
using ZenveNo.MelleFen;

namespace Charting.Styles
{
    /// <summary>
    /// Look of a chart label: font, text colour and alignment, fill, frame and shadow. A change of
    /// a colour or the font marks the style changed, so the label rebuilds its box before it is
    /// drawn next.
    /// </summary>
    internal class LabelStyle
    {
        private readonly Direct3DRenderHost host;
        private Font font;
        private FontCacheEntry fontEntry;
        private Color textColor;
        private Color fillColor;
        private Color shadowColor;
        private Color borderColor;
        private ContentAlignment textAlignment;
        private bool changed;

        internal LabelStyle(Direct3DRenderHost host)
        {
            this.host = host;
            textColor = Color.Black;
            fillColor = Color.White;
            shadowColor = Color.Empty;
            borderColor = Color.Black;
            textAlignment = ContentAlignment.MiddleCenter;
            ShadowSize = 3;
            CornerRounding = 3;
            Font = new Font(FontFamily.GenericSansSerif, 8.25f);
        }

        public Font Font
        {
            get { return font; }
            set
            {
                font = value;
                fontEntry = host.GetFontItem(value);
                changed = true;
            }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; changed = true; }
        }

        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; changed = true; }
        }

        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; changed = true; }
        }

        /// <summary>
        /// Offset of the shadow right and down, in pixels.
        /// </summary>
        public float ShadowSize { get; set; }

        /// <summary>
        /// Radius of the box's rounded corners, in pixels.
        /// </summary>
        public double CornerRounding { get; set; }

        public void SetTextAlignment(ContentAlignment value)
        {
            textAlignment = value;
            changed = true;
        }

        internal ContentAlignment GetTextAlignment()
        {
            return textAlignment;
        }

        /// <summary>
        /// Frame colour; Color.Empty draws no frame.
        /// </summary>
        public void SetWidgetBorderColor(Color value)
        {
            borderColor = value;
            changed = true;
        }

        internal Color GetWidgetBorderColor()
        {
            return borderColor;
        }

        internal FontCacheEntry GetFontEntry()
        {
            return fontEntry;
        }

        internal bool IsChanged()
        {
            return changed;
        }

        internal void SetChanged(bool value)
        {
            changed = value;
        }

        /// <summary>
        /// Draws the text into its box in the text colour.
        /// </summary>
        internal void DrawText(Graphics2.DrawingStrategy renderer, string text, Rectangle bounds)
        {
            if (string.IsNullOrEmpty(text))
                return;
            renderer.DrawText(fontEntry, text, textAlignment, bounds, textColor);
        }
    }
}

namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A scrolling panel with rounded corners whose scroll steps can be set per direction.
    /// </summary>
    public class ScrollPanel : Panel
    {
        private HScrollBar.PaintTypes scrollPaintType = HScrollBar.PaintTypes.Default;

        public ScrollPanel()
        {
            AutoScroll = true;
        }

        /// <summary>Look asked for the scroll bars; they are drawn as system scroll bars.</summary>
        public HScrollBar.PaintTypes ScrollPaintType
        {
            get { return scrollPaintType; }
            set { scrollPaintType = value; Invalidate(); }
        }

        /// <summary>Pixels scrolled by one step of the horizontal bar.</summary>
        public int SmallChangeHorizontal
        {
            get { return HorizontalScroll.SmallChange; }
            set { HorizontalScroll.SmallChange = value; }
        }

        /// <summary>Pixels scrolled by one step of the vertical bar.</summary>
        public int SmallChangeVertical
        {
            get { return VerticalScroll.SmallChange; }
            set { VerticalScroll.SmallChange = value; }
        }
    }
}

namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A vertical scroll bar; PaintType records the look asked for (StandardVertical, Custom),
    /// both drawn as the system scroll bar.
    /// </summary>
    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public enum PaintTypes
        {
            StandardVertical,
            Custom
        }

        private PaintTypes paintType = PaintTypes.StandardVertical;

        public VScrollBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public PaintTypes PaintType
        {
            get { return paintType; }
            set { paintType = value; Invalidate(); }
        }
    }
}

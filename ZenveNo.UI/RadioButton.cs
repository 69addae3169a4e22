namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A radio button with a flat or system look.
    /// </summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        /// <summary>Gdi, Themed and Excel2007 draw the system circle; Flat and Custom draw it flat.</summary>
        public enum PaintTypes
        {
            Gdi,
            Themed,
            Excel2007,
            Flat,
            Custom
        }

        private PaintTypes paintType = PaintTypes.Gdi;

        public RadioButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public PaintTypes PaintType
        {
            get { return paintType; }
            set
            {
                paintType = value;
                FlatStyle = (value == PaintTypes.Flat || value == PaintTypes.Custom) ? FlatStyle.Flat : FlatStyle.Standard;
                Invalidate();
            }
        }
    }
}

namespace ZenveNo.UI
{
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// A check box with a flat look and a choice of how its mnemonic is drawn.
    /// </summary>
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary>Standard draws the system box; Flat and Custom draw it flat.</summary>
        public enum PaintTypes
        {
            Standard,
            Flat,
            Custom
        }

        private PaintTypes paintType = PaintTypes.Standard;
        private HotkeyPrefix hotkey = HotkeyPrefix.Show;

        public CheckBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public PaintTypes PaintType
        {
            get { return paintType; }
            set
            {
                paintType = value;
                FlatStyle = value == PaintTypes.Standard ? FlatStyle.Standard : FlatStyle.Flat;
                Invalidate();
            }
        }

        /// <summary>How the &amp; mnemonic of the text is drawn.</summary>
        public HotkeyPrefix Hotkey
        {
            get { return hotkey; }
            set { hotkey = value; UseMnemonic = value != HotkeyPrefix.None; Invalidate(); }
        }
    }
}

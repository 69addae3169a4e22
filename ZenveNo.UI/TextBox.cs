namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A text box whose edit area has its own colour (TextBackColor), so the control can stand on
    /// a transparent background, and which says when it validates (AutoValidate).
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
        private AutoValidate autoValidate = AutoValidate.EnablePreventFocusChange;
        private Color textBackColor = SystemColors.Window;

        public TextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Whether leaving the box validates it: Disable skips the Validating and Validated events
        /// on focus change; the other values keep them.
        /// </summary>
        public AutoValidate AutoValidate
        {
            get { return autoValidate; }
            set
            {
                autoValidate = value;
                CausesValidation = value != AutoValidate.Disable;
            }
        }

        /// <summary>Colour behind the text.</summary>
        public Color TextBackColor
        {
            get { return textBackColor; }
            set
            {
                textBackColor = value;
                base.BackColor = value;
            }
        }
    }
}

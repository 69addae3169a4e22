namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A text box whose edit area has its own colour (TextBackColor), so the control can be
    /// given a see-through BackColor like the controls around it, and which says when it
    /// validates (AutoValidate).
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
        private AutoValidate autoValidate = AutoValidate.EnablePreventFocusChange;
        private Color textBackColor = SystemColors.Window;
        private Color seeThroughBackColor = Color.Empty;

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

        /// <summary>
        /// A see-through colour (such as Transparent) is kept as the control's colour while the
        /// edit area stays TextBackColor; an opaque colour is used for the edit area too.
        /// </summary>
        public override Color BackColor
        {
            get { return seeThroughBackColor.IsEmpty ? base.BackColor : seeThroughBackColor; }
            set
            {
                if (!value.IsEmpty && value.A < 255)
                {
                    seeThroughBackColor = value;
                    base.BackColor = textBackColor;
                    return;
                }
                seeThroughBackColor = Color.Empty;
                base.BackColor = value;
            }
        }
    }
}

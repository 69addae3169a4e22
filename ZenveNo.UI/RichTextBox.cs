namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A rich text box.
    /// </summary>
    public class RichTextBox : System.Windows.Forms.RichTextBox
    {
        public RichTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}

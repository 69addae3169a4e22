namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// The horizontal scroll bar of the setup pages.
    /// </summary>
    public class SetupScrollBar : System.Windows.Forms.HScrollBar
    {
        public SetupScrollBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}

namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A page of a TabControl.
    /// </summary>
    public class TabPage : System.Windows.Forms.TabPage
    {
        public TabPage()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}

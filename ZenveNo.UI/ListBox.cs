namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A list box.
    /// </summary>
    public class ListBox : System.Windows.Forms.ListBox
    {
        public ListBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}

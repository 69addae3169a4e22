namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A tree view.
    /// </summary>
    public class TreeView : System.Windows.Forms.TreeView
    {
        public TreeView()
        {
            // Lets BackColor take a transparent colour; nothing else differs from the base tree
            // view.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}

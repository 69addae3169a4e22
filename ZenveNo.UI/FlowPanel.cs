namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A flow layout panel.
    /// </summary>
    public class FlowPanel : System.Windows.Forms.FlowLayoutPanel
    {
        public FlowPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}

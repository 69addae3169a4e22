namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A flow layout panel that stacks its controls from the bottom up.
    /// </summary>
    public class FlowUpPanel : FlowPanel
    {
        public FlowUpPanel()
        {
            FlowDirection = FlowDirection.BottomUp;
        }
    }
}

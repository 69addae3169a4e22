namespace ZenveNo.UI
{
    using System.ComponentModel;

    /// <summary>
    /// The tool tip of the suite's controls.
    /// </summary>
    public class ToolTip : System.Windows.Forms.ToolTip
    {
        public ToolTip()
        {
        }

        public ToolTip(IContainer cont)
            : base(cont)
        {
        }
    }
}

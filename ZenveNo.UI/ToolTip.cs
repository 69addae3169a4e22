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

        /// <summary>
        /// Under Mono the tip's window takes no see-through colour (setting one throws), so a
        /// see-through colour is drawn as the usual tip colour there.
        /// </summary>
        public new System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 && System.Type.GetType("Mono.Runtime") != null ? System.Drawing.SystemColors.Info : value; }
        }
    }
}

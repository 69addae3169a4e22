namespace ZenveNo.UI
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// The tool tip of the suite's controls.
    /// </summary>
    public class ToolTip : System.Windows.Forms.ToolTip
    {
        private Color backColor = SystemColors.Info;

        public ToolTip()
        {
        }

        public ToolTip(IContainer cont)
            : base(cont)
        {
        }

        /// <summary>
        /// The tip's background. The forms set a transparent one for owner-drawn tips, which the
        /// tip window of some platforms (Mono) refuses: such a colour is kept here and the window
        /// keeps its own.
        /// </summary>
        public new Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                if (value.A == 255)
                    base.BackColor = value;
            }
        }
    }
}

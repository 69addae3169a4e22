namespace ZenveNo.UI
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// The tool tip of the suite's controls.
    /// </summary>
    public class ToolTip : System.Windows.Forms.ToolTip
    {
        private Color seeThroughBackColor = Color.Empty;

        public ToolTip()
        {
        }

        public ToolTip(IContainer cont)
            : base(cont)
        {
        }

        /// <summary>
        /// A see-through colour (such as Transparent) is kept here only, as the tip's window can't
        /// take one; an opaque colour goes to the window.
        /// </summary>
        public new Color BackColor
        {
            get { return seeThroughBackColor.IsEmpty ? base.BackColor : seeThroughBackColor; }
            set
            {
                if (!value.IsEmpty && value.A < 255)
                {
                    seeThroughBackColor = value;
                    return;
                }
                seeThroughBackColor = Color.Empty;
                base.BackColor = value;
            }
        }
    }
}

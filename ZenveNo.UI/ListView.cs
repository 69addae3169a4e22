namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A list view where a double click may leave the item's check box alone (DoubleClickDoesCheck false).
    /// </summary>
    public class ListView : System.Windows.Forms.ListView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        private bool doubleClickDoesCheck = true;
        private bool inDoubleClick;

        public ListView()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Under Mono the list's inner item area takes no see-through colour (setting one throws),
        /// so a see-through colour is drawn as white there.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 && System.Type.GetType("Mono.Runtime") != null ? System.Drawing.Color.White : value; }
        }

        public bool DoubleClickDoesCheck
        {
            get { return doubleClickDoesCheck; }
            set { doubleClickDoesCheck = value; }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (inDoubleClick && !doubleClickDoesCheck)
            {
                ice.NewValue = ice.CurrentValue;
            }
            base.OnItemCheck(ice);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                inDoubleClick = true;
                try
                {
                    base.WndProc(ref m);
                }
                finally
                {
                    inDoubleClick = false;
                }
                return;
            }
            base.WndProc(ref m);
        }
    }
}

namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A list view where a double click may leave the item's check box alone (DoubleClickDoesCheck false).
    /// </summary>
    public class ListView : System.Windows.Forms.ListView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        private bool doubleClickDoesCheck = true;
        private bool inDoubleClick;
        private Color seeThroughBackColor = Color.Empty;

        public ListView()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// A see-through colour (such as Transparent) is kept here only, as Mono's list view hands
        /// its colour to an inner control that can't take one; an opaque colour goes to both.
        /// </summary>
        public override Color BackColor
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

        public bool DoubleClickDoesCheck
        {
            get { return doubleClickDoesCheck; }
            set { doubleClickDoesCheck = value; }
        }

        /// <summary>
        /// Selection changes are raised once the list has its window, as Windows does (Mono raises
        /// them at once, also for an item added already selected); the items selected by then are
        /// raised when the window is made.
        /// </summary>
        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (IsHandleCreated)
            {
                base.OnItemSelectionChanged(e);
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (ListViewItem item in Items)
            {
                if (item.Selected)
                {
                    base.OnItemSelectionChanged(new ListViewItemSelectionChangedEventArgs(item, item.Index, true));
                }
            }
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

namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A combo box that tells which item of its open list the mouse is over (HoverItemChanged,
    /// raised while the list draws its items itself).
    /// </summary>
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public delegate void IndexChangedEventHandler(int index);

        /// <summary>
        /// -1 while the list is closed, so the first highlighted item after opening always raises
        /// HoverItemChanged.
        /// </summary>
        private int hoverIndex = -1;

        public event IndexChangedEventHandler HoverItemChanged;

        public ComboBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected virtual void OnHoverItemChanged(int index)
        {
            if (HoverItemChanged != null)
            {
                HoverItemChanged(index);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Only a change of the highlighted item raises the event, not every redraw of the same
            // item.
            if (DroppedDown && (e.State & DrawItemState.Selected) != 0 && e.Index != hoverIndex)
            {
                hoverIndex = e.Index;
                OnHoverItemChanged(e.Index);
            }
            // Index -1 has no item to draw. In Normal mode the base control draws the items.
            if (DrawMode != DrawMode.Normal && e.Index >= 0)
            {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                e.DrawFocusRectangle();
            }
        }

        protected override void OnDropDownClosed(System.EventArgs e)
        {
            // Reset before the base call, so the next opening reports the hovered item again.
            hoverIndex = -1;
            base.OnDropDownClosed(e);
        }
    }
}

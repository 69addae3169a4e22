namespace ZenveNo.UI
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Links menu items to the items they stand for: while linked, a reference item follows the
    /// Enabled and Checked state of its item.
    /// </summary>
    public class MenuStripExtender : Component
    {
        private readonly Dictionary<ToolStripMenuItem, ToolStripMenuItem> references =
            new Dictionary<ToolStripMenuItem, ToolStripMenuItem>();

        public MenuStripExtender(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Makes reference follow item; an item linked to itself is only recorded.
        /// </summary>
        public void SetReference(ToolStripMenuItem item, ToolStripMenuItem reference)
        {
            references[item] = reference;
            if (item != reference)
            {
                item.EnabledChanged += delegate { reference.Enabled = item.Enabled; };
                item.CheckedChanged += delegate { reference.Checked = item.Checked; };
            }
        }
    }
}

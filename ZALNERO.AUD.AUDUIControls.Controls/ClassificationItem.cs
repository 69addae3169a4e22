using System;
using System.Windows.Forms;
using ZALNERO.AUD.SettingsData;

namespace ZALNERO.AUD.AUDUIControls.Controls
{
    /// <summary>
    /// One classification area in a row: its name and its hearing levels from and to; edits go
    /// straight into the area.
    /// </summary>
    public class ClassificationItem : UserControl
    {
        private readonly TextBox textBoxName = new TextBox();
        /// <summary>
        /// Both level boxes take -20 to 130; an area value outside that range throws when it is set
        /// in the constructor.
        /// </summary>
        private readonly NumericUpDown numericFrom = NewLevelBox();
        private readonly NumericUpDown numericTo = NewLevelBox();
        private readonly Button buttonRemove = new Button();

        /// <summary>
        /// Raised when a value of any classification area is edited.
        /// </summary>
        public static event Action NotifyDataChanged;

        internal event Action<ClassificationItem> RemoveClicked;

        public ClassificationItem(ClassificationArea area)
        {
            Area = area;
            // The initial values are set before the handlers are attached, so showing an area
            // raises no NotifyDataChanged.
            textBoxName.Text = area.Name;
            numericFrom.Value = (decimal)area.From;
            numericTo.Value = (decimal)area.To;
            buttonRemove.Text = "-";
            buttonRemove.Width = 24;
            textBoxName.TextChanged += (s, e) => { Area.Name = textBoxName.Text; Changed(); };
            numericFrom.ValueChanged += (s, e) => { Area.From = (double)numericFrom.Value; Changed(); };
            numericTo.ValueChanged += (s, e) => { Area.To = (double)numericTo.Value; Changed(); };
            // The item does not remove itself; its owner removes the area and the row.
            buttonRemove.Click += (s, e) => RemoveClicked?.Invoke(this);
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            row.Controls.AddRange(new Control[] { textBoxName, numericFrom, numericTo, buttonRemove });
            Controls.Add(row);
            Height = 30;
            Width = 300;
        }

        internal ClassificationArea Area { get; private set; }

        /// <summary>
        /// The event is static, so one subscription hears edits from every item.
        /// </summary>
        private static void Changed()
        {
            NotifyDataChanged?.Invoke();
        }

        private static NumericUpDown NewLevelBox()
        {
            return new NumericUpDown { Minimum = -20, Maximum = 130, Width = 60 };
        }
    }
}

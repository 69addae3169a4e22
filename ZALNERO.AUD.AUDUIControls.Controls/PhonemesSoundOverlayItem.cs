using System;
using System.Windows.Forms;
using ZALNERO.AUD.SettingsData;

namespace ZALNERO.AUD.AUDUIControls.Controls
{
    /// <summary>
    /// One phoneme or sound in a row: its text, frequency and level; edits go straight into the
    /// item.
    /// </summary>
    public class PhonemesSoundOverlayItem : UserControl
    {
        private readonly TextBox textBoxText = new TextBox();
        /// <summary>
        /// Frequency takes 0 to 20000 and level -20 to 130; a value outside these ranges throws
        /// when it is set below.
        /// </summary>
        private readonly NumericUpDown numericFrequency = new NumericUpDown { Minimum = 0, Maximum = 20000, Width = 70 };
        private readonly NumericUpDown numericLevel = new NumericUpDown { Minimum = -20, Maximum = 130, Width = 60 };
        private readonly Button buttonRemove = new Button();

        /// <summary>
        /// Raised when a value of any overlay item is edited.
        /// </summary>
        public static event Action DataHasChanged;

        internal event Action<PhonemesSoundOverlayItem> RemoveClicked;

        public PhonemesSoundOverlayItem(PhonemeSound item)
        {
            Item = item;
            // These values are set before the handlers are attached, so loading an item raises no
            // DataHasChanged.
            textBoxText.Text = item.Text;
            numericFrequency.Value = (decimal)item.Frequency;
            numericLevel.Value = (decimal)item.Level;
            buttonRemove.Text = "-";
            buttonRemove.Width = 24;
            textBoxText.TextChanged += (s, e) => { Item.Text = textBoxText.Text; Changed(); };
            numericFrequency.ValueChanged += (s, e) => { Item.Frequency = (double)numericFrequency.Value; Changed(); };
            numericLevel.ValueChanged += (s, e) => { Item.Level = (double)numericLevel.Value; Changed(); };
            // The item does not remove itself; its owner removes it.
            buttonRemove.Click += (s, e) => RemoveClicked?.Invoke(this);
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            row.Controls.AddRange(new Control[] { textBoxText, numericFrequency, numericLevel, buttonRemove });
            Controls.Add(row);
            Height = 30;
            Width = 300;
        }

        internal PhonemeSound Item { get; private set; }

        /// <summary>
        /// The event is static, so one subscription hears edits from every item.
        /// </summary>
        private static void Changed()
        {
            DataHasChanged?.Invoke();
        }
    }
}

using System;
using System.Windows.Forms;
using ZALNERO.AUD.SettingsData;

namespace ZALNERO.AUD.AUDUIControls.Controls
{
    /// <summary>
    /// Edits one kind of the overlay's items (the phonemes or the everyday sounds): one row an
    /// item, a button to add one of that kind.
    /// </summary>
    public class PhonemesSoundOverlay : UserControl
    {
        private readonly FlowLayoutPanel rows = new FlowLayoutPanel();
        private readonly Button buttonAdd = new Button();
        private PhonemesSoundOverlaySetup data;
        private bool phonemes;

        /// <summary>
        /// Raised when an item is added to or removed from an overlay being edited.
        /// </summary>
        public static event Action DataHasChanged;

        public PhonemesSoundOverlay()
        {
            buttonAdd.Text = "+";
            buttonAdd.Dock = DockStyle.Bottom;
            buttonAdd.Click += buttonAdd_Click;
            rows.Dock = DockStyle.Fill;
            rows.FlowDirection = FlowDirection.TopDown;
            rows.WrapContents = false;
            rows.AutoScroll = true;
            Controls.Add(rows);
            Controls.Add(buttonAdd);
        }

        /// <summary>
        /// Shows the phonemes (showPhonemes true) or the everyday sounds of the overlay's items.
        /// </summary>
        public void SetupObjectData(PhonemesSoundOverlaySetup overlay, bool showPhonemes)
        {
            data = overlay;
            phonemes = showPhonemes;
            rows.Controls.Clear();
            if (data == null)
                return;
            foreach (PhonemeSound item in data.Items)
            {
                if (item.IsSound != phonemes)
                    AddRow(item);
            }
        }

        /// <summary>
        /// Takes an edit still in progress into the items, so a temporary protocol gets them.
        /// </summary>
        public void UseDataForTempProtocol()
        {
            ValidateChildren();
        }

        private void AddRow(PhonemeSound item)
        {
            PhonemesSoundOverlayItem row = new PhonemesSoundOverlayItem(item);
            row.RemoveClicked += row_RemoveClicked;
            rows.Controls.Add(row);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (data == null)
                return;
            PhonemeSound item = new PhonemeSound { Text = "", Frequency = 1000, Level = 0, IsSound = !phonemes };
            data.Items.Add(item);
            AddRow(item);
            DataHasChanged?.Invoke();
        }

        private void row_RemoveClicked(PhonemesSoundOverlayItem row)
        {
            data.Items.Remove(row.Item);
            rows.Controls.Remove(row);
            DataHasChanged?.Invoke();
        }
    }
}

using System.Windows.Forms;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// A category's box: one radio button a calibration page, captioned with the page and
    /// tagged with it.
    /// </summary>
    public class SelectionControl : GroupBox
    {
        private const int ButtonHeight = 24;

        public SelectionControl()
        {
            Padding = new Padding(6, 3, 6, 3);
            Dock = DockStyle.Top;
        }

        public RadioButton AddButton(ICalibrationControl calibrationControl)
        {
            RadioButton radioButton = new RadioButton
                {
                    Text = calibrationControl.ToString(),
                    Tag = calibrationControl,
                    Height = ButtonHeight,
                    Dock = DockStyle.Top
                };
            Controls.Add(radioButton);
            // Docked to the top, the control at the back goes first; bringing each new one to
            // the front keeps the order of adding.
            radioButton.BringToFront();
            return radioButton;
        }

        /// <summary>
        /// Fits the box to its buttons.
        /// </summary>
        public void AllControlsAdded()
        {
            Height = Height - DisplayRectangle.Height + Controls.Count * ButtonHeight;
        }
    }
}

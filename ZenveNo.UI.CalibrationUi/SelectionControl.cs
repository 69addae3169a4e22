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
            Padding = new Padding(6, 20, 6, 6);
            Dock = DockStyle.Top;
        }

        public RadioButton AddButton(ICalibrationControl calibrationControl)
        {
            RadioButton radioButton = new RadioButton
                {
                    Text = calibrationControl.ToString(),
                    Tag = calibrationControl,
                    Height = ButtonHeight,
                    Dock = DockStyle.Top,
                    ForeColor = System.Drawing.Color.White
                };
            Controls.Add(radioButton);
            // Docked to the top, the last added comes first; bringing it to the back keeps the
            // order of adding.
            radioButton.SendToBack();
            return radioButton;
        }

        /// <summary>
        /// Fits the box to its buttons.
        /// </summary>
        public void AllControlsAdded()
        {
            Height = Padding.Vertical + Controls.Count * ButtonHeight;
        }
    }
}

using System;
using System.Windows.Forms;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZenveNo.UI.CalibrationUi.Test
{
    /// <summary>
    /// The hardware test page: the unit's connection, product, hardware id and versions, read
    /// again by its button.
    /// </summary>
    public class HardwareTestControl : UserControlBase, ICalibrationControl
    {
        private readonly DataGridView grid;
        private IGeneralHardware hardware;

        public HardwareTestControl()
        {
            Name = "HardwareTestControl";
            grid = new DataGridView
                {
                    Name = "grid",
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                };
            grid.Columns.Add("name", "name");
            grid.Columns.Add("value", "value");
            Button readButton = new Button { Name = "readButton", Text = "readButton", Dock = DockStyle.Bottom, Height = 30 };
            readButton.Click += ReadButtonClick;
            Controls.Add(grid);
            Controls.Add(readButton);
        }

        /// <summary>
        /// Keeps the unit and fills the grid at once. Deactivate drops the unit, so the button then
        /// does nothing until the next Activate.
        /// </summary>
        public void Activate(IGeneralHardware hardware)
        {
            this.hardware = hardware;
            Read();
        }

        public void Deactivate()
        {
            hardware = null;
        }

        public Control Ui
        {
            get { return this; }
        }

        /// <summary>
        /// The test changes no calibration value.
        /// </summary>
        public event ValuesChangedDelegate ValuesChanged
        {
            add { }
            remove { }
        }

        public override string ToString()
        {
            return Properties.Resources.HardwareTestTitle;
        }

        private void Read()
        {
            // Cleared first, so a repeated read replaces the rows instead of adding to them.
            grid.Rows.Clear();
            grid.Rows.Add("Connected", hardware.Connected);
            grid.Rows.Add("ConnectionType", hardware.ConnectionType);
            // A disconnected unit shows only Connected and ConnectionType, and nothing else is
            // queried.
            if (!hardware.Connected)
            {
                return;
            }
            grid.Rows.Add("ProductName", hardware.ProductName);
            // The HardwareId object itself is the cell value, and the grid formats it for display.
            grid.Rows.Add("HardwareId", hardware.GetInterface<HardwareId>());
            IVersionInfo versionInfo = hardware.GetInterface<IVersionInfo>();
            grid.Rows.Add("HardwareVersion", versionInfo.HardwareVersion);
            grid.Rows.Add("FirmwareVersion", versionInfo.FirmwareVersion);
            // One row for each additional version name, each read on its own.
            foreach (string name in versionInfo.AdditionalVersions)
            {
                grid.Rows.Add(name, versionInfo.ReadAdditionalVersion(name));
            }
        }

        private void ReadButtonClick(object sender, EventArgs e)
        {
            // Null after Deactivate, in which case a click leaves the grid as it was.
            if (hardware != null)
            {
                Read();
            }
        }
    }
}

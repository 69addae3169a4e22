using System.Windows.Forms;
using ZenveNo.GeneralHardware;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// Asks which parts of a calibration file to import: one check box an option, all checked at
    /// first. Cancel imports nothing.
    /// </summary>
    public class ImportExportOptionsForm : GradientForm
    {
        private readonly CheckBox calibrationCheckBox;
        private readonly CheckBox prerecordedCheckBox;

        public ImportExportOptionsForm()
        {
            Text = "ImportExportOptionsForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 130);

            // The box texts are the enum member names, and each box maps to one flag in
            // CheckedOptions.
            calibrationCheckBox = new CheckBox { Name = "calibrationCheckBox", Text = ImportExportOption.ImportCalibration.ToString(), Checked = true, Location = new System.Drawing.Point(20, 15), Width = 260 };
            prerecordedCheckBox = new CheckBox { Name = "prerecordedCheckBox", Text = ImportExportOption.ImportPrerecorded.ToString(), Checked = true, Location = new System.Drawing.Point(20, 45), Width = 260 };
            // OK and Cancel close the form through their DialogResult, so they need no click
            // handler.
            Button okButton = new Button { Name = "okButton", Text = "okButton", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(100, 90), Width = 85 };
            Button cancelButton = new Button { Name = "cancelButton", Text = "cancelButton", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(195, 90), Width = 85 };

            Controls.Add(calibrationCheckBox);
            Controls.Add(prerecordedCheckBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Read this after the dialog closes. Any result but OK gives None, even with boxes
        /// checked. Otherwise the checked flags are combined; with both boxes checked the result is
        /// ImportCalibration | ImportPrerecorded.
        /// </summary>
        public ImportExportOption CheckedOptions
        {
            get
            {
                ImportExportOption options = ImportExportOption.None;
                if (DialogResult != DialogResult.OK)
                {
                    return options;
                }
                // With no box checked, OK also gives None, so None alone does not mean the dialog
                // was cancelled.
                if (calibrationCheckBox.Checked)
                {
                    options |= ImportExportOption.ImportCalibration;
                }
                if (prerecordedCheckBox.Checked)
                {
                    options |= ImportExportOption.ImportPrerecorded;
                }
                return options;
            }
        }
    }
}

/*
 * Runs an automatic firmware update in a modal-style form while a background thread does the
 * device work. The constructor starts that thread. The thread finds detected Affinity hardware and
 * loads the embedded MCU and two DSP images into each device. It compares versions and asks the
 * user through UpdateMessage, which marshals every UI change to the form's thread. The Yes and No
 * handlers store the choice in result and signal promptEvent to wake the worker. Closing the form
 * sets result to Cancel, wakes the worker and waits for it to end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ZenveNo.CodeDownloader;
using ZenveNo.CodeDownloader.Landetor;
using ZenveNo.UI;
using ZALNERO.Landetor.FirmwareUpdateAffinityEquinox.Properties;

namespace ZALNERO.Landetor.FirmwareUpdateAffinityEquinox
{
    /// <summary>
    /// Automatically updates the Affinity and Equinox products, if newer firmware is available.
    /// </summary>
    public class AutoForm : GradientForm
    {
        #region Use flag for OEMs
        private const bool evrovexVersion = true;
        #endregion

        #region Fields
        /// <summary>
        /// Wakes the worker after each answer; it also serves as the lock object guarding result
        /// against the closing handler.
        /// </summary>
        private readonly AutoResetEvent promptEvent = new AutoResetEvent(false);
        /// <summary>
        /// Written by the UI thread (buttons, closing) and read by the worker; Cancel means the
        /// form is closing.
        /// </summary>
        private DialogResult result;
        private Thread updateThread;
        /// <summary>
        /// Designer-loaded label text, later used as a format string with the device and the file
        /// firmware version as arguments.
        /// </summary>
        private string promptFormat;
        CultureInfo cultureInfo;
        #endregion

        #region Constructors
        public AutoForm()
        {
            // Captured on the UI thread so the worker can adopt the same UI language.
            cultureInfo = Thread.CurrentThread.CurrentUICulture;
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Remove control box from dialog
            ControlBox = false;

            // Save original message format text, and update it with "Searching for hardware..."
            promptFormat = labelMessage.Text;
            labelMessage.Text = Resources.textSeachingForHardware + " ...";

            // Start the firmware update thread (before any modal dialog is put up)
            CreateHandle();
            // CreateHandle above makes InvokeRequired and BeginInvoke usable from this thread
            // before the form is shown.
            updateThread = new Thread(UpdateThread);
            updateThread.Name = "Firmware Update Thread";
            updateThread.Start();

            // Update progress
            progressIndicator.Active = true;
        }
        #endregion

        #region Methods
        private void buttonYes_Click(object sender, EventArgs e)
        {
            result = DialogResult.Yes;
            promptEvent.Set();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            result = DialogResult.No;
            promptEvent.Set();
        }

        private void UpdateThread()
        {
            string message;
            try
            {
                List<IHardware> devices = new List<IHardware>();
                foreach (IHardware device in AffinityHardware.FindDevices())
                {
                    // Update only if hardware is detected
                    if (device.Detected)
                        devices.Add(device);
                }
                // Worker threads don't inherit the UI culture, so resource strings read below
                // would otherwise ignore the user's language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureInfo.Name);
                foreach (IHardware device in devices)
                {
                    // Load the firmware from the embedded file in the software installer
                    device.McuUpgrade.Load(FirmwareTools.EmbeddedFirmwareMcu, null);
                    device.DspUpgrade[0].Load(FirmwareTools.EmbeddedFirmwareDsp1, null);
                    device.DspUpgrade[1].Load(FirmwareTools.EmbeddedFirmwareDsp2, null);

                    // Check if updated firmware is needed
                    if (device.FileFirmwareVersion > device.HardwareFirmwareVersion)
                    {
                        // If hardware has 2.1.1 or earlier, you must recalibrate from the Data Editor menu
                        message = string.Format(promptFormat, device, FirmwareTools.GetVersion(device.FileFirmwareVersion));
                        // Ensure the Cancel button in the dialog closed the dialog, not just the prompt
                        // Prompt the user for permission to update
                        lock (promptEvent)
                        {
                            // If the form began closing before this prompt, stop without asking;
                            // otherwise reset to No so an earlier Yes cannot carry over to this
                            // device.
                            if (result == DialogResult.Cancel)
                                return;
                            result = DialogResult.No;
                        }

                        // Example: a hardware revision of 4 shows the calibration warning, while 5
                        // hides it.
                        if (device.HardwareFirmwareVersion.Revision <= 4)
                            UpdateMessage(message, true, true);
                        else
                            UpdateMessage(message, true, false);
                        // Blocks until Yes, No or the closing handler calls Set.
                        promptEvent.WaitOne();

                        // If confirmed, prompt the firmware that you are updating
                        UpdateMessage(Resources.UpdatingFirmware, false, false);

                        // Update the firmware
                        if (result == DialogResult.Yes)
                        {
                            // Runs only after an explicit Yes; No skips to the next device.
                            device.Send();

                            // Inform the user that the upgrade was successful
                            UpdateMessage(Resources.textUpgradeSucceeded, false, false);
                            ZenveNo.UI.MessageBox.Show(Resources.textUpgradeSucceededDisconnectOrTurnOff,
                                Resources.textUpgradeSucceeded,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Ensure the Cancel button in the dialog closed the dialog, not just the prompt
                        else if (result == DialogResult.Cancel)
                            return;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in detection, loading or sending ends all remaining devices; the
                // dialog still closes below.
                ZenveNo.UI.MessageBox.Show(Resources.textUpgradeFailedRestart,
                    Resources.textUpgradeFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Close the dialog
            UpdateMessage(null, false, false);
        }

        /// <summary>
        /// Null message closes the form. Otherwise prompt shows Yes/No and stops the progress
        /// indicator, and calibrationWarning toggles the extra label.
        /// </summary>
        private void UpdateMessage(string message, bool prompt, bool calibrationWarning)
        {
            // BeginInvoke queues the call without blocking the worker.
            if (InvokeRequired)
                BeginInvoke(new UpdateTextDelegate(UpdateMessage),
                    new object[] { message, prompt, calibrationWarning });
            else if (message == null)
                Close();
            else
            {
                labelMessage.Text = message;
                buttonYes.Visible = prompt;
                buttonNo.Visible = prompt;
                progressIndicator.Active = !prompt;
                labelCalibrationWarning.Visible = calibrationWarning;
            }
        }

        /// <summary>
        /// buttonNo also carries DialogResult.Cancel, so on a modal form clicking it ends the
        /// dialog and this handler runs too.
        /// </summary>
        private void AutoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            lock (promptEvent)
                result = DialogResult.Cancel;
            promptEvent.Set();
            // Waits for the worker to return so the form isn't torn down while the thread still
            // uses it.
            updateThread.Join();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// ApplyResources supplies the localized text and layout, including the labelMessage text
        /// read as promptFormat.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoForm));
            this.progressIndicator = new ZenveNo.UI.ProgressIndicator();
            this.labelMessage = new ZenveNo.UI.Label();
            this.buttonNo = new ZenveNo.UI.Button();
            this.buttonYes = new ZenveNo.UI.Button();
            this.labelCalibrationWarning = new ZenveNo.UI.Label();
            this.SuspendLayout();
            // 
            // progressIndicator
            // 
            this.progressIndicator.Active = false;
            resources.ApplyResources(this.progressIndicator, "progressIndicator");
            this.progressIndicator.ForeColor = System.Drawing.Color.White;
            this.progressIndicator.Name = "progressIndicator";
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonNo
            // 
            resources.ApplyResources(this.buttonNo, "buttonNo");
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonNo.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // buttonYes
            // 
            resources.ApplyResources(this.buttonYes, "buttonYes");
            this.buttonYes.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // labelCalibrationWarning
            // 
            resources.ApplyResources(this.labelCalibrationWarning, "labelCalibrationWarning");
            this.labelCalibrationWarning.Name = "labelCalibrationWarning";
            this.labelCalibrationWarning.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // AutoForm
            // 
            this.AcceptButton = this.buttonYes;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonNo;
            this.Controls.Add(this.labelCalibrationWarning);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.progressIndicator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private ZenveNo.UI.ProgressIndicator progressIndicator;
        private ZenveNo.UI.Button buttonNo;
        private ZenveNo.UI.Button buttonYes;
        private ZenveNo.UI.Label labelMessage;
        private ZenveNo.UI.Label labelCalibrationWarning;
        private IContainer components;

        #endregion
    }
}

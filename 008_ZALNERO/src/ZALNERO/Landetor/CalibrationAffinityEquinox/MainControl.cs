/*
 * A WinForms user control that serves as a calibration tab bound to a hardware object. On
 * activation it gets the calibration manager, calibration information and local settings
 * interfaces from the hardware. On the first activation it may ask for a password kept in local
 * settings, then tries to connect. The connection result enables or disables the status groups and
 * action buttons, and a lost-connection event disables them again on the UI thread. Buttons save,
 * reload, import and export calibration data through the manager, and edits to the next date and
 * contact are written into the calibration information and reported through ValuesChanged.
 */
using System;
using System.Windows.Forms;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.GeneralHardware.HardwareCalibration;
using ZenveNo.UI;
using ZenveNo.UI.CalibrationUi;
using System.Xml;
using ZenveNo.XmlTools;
using ZenveNo.Logic.AssemblyTools;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.Landetor.CalibrationAffinityEquinox
{
    // Common.UI.CalibrationUi is the old name of ZenveNo.UI.CalibrationUi; the alias stands
    // inside the namespace so that it is found before ZALNERO.Landetor.Common.
    using Common = ZenveNo;

    /// <summary>
    /// Activate must run before any handler that touches the hardware or its interfaces, because
    /// every interface field is filled there.
    /// </summary>
    public class MainControl : UserControlBase, ICalibrationControl
    {
        /// <summary>
        /// Set through the write-only MainForm property; used to switch the hardware source and to
        /// mark data as saved.
        /// </summary>
        private MainForm mainForm;
        private IGeneralHardware hardware;
        private ICalibrationInformation calibrationInformation;
        private ICalibrationManager calibrationManager;

        private bool isFirstActivation = true;
        /// <summary>
        /// These three hold the designer texts of their labels as format strings, because
        /// UpdateFirmwareStatus overwrites the labels' Text and would otherwise lose the
        /// placeholders.
        /// </summary>
        private String fwTitleStringFormat;
        private String fwWriteabilityStringFormat;
        private String productStatusStringFormat;
        private ILocalSettings localSettings;
        /// <summary>
        /// Read from the "Password" element of local settings on the first activation only.
        /// </summary>
        private int passwordHash; // 0 for no password.

        public MainControl()
        {
            InitializeComponent();

            this.isFirstActivation = true;
            // Must come after InitializeComponent, which applies the resource texts to the labels.
            this.fwTitleStringFormat = this.lblFwTitle.Text;
            this.fwWriteabilityStringFormat = this.lblFwWriteability.Text;
            this.productStatusStringFormat = this.lblProductStatus.Text;
        }

        public MainForm MainForm
        {
            set { this.mainForm = value; }
        }

        public void Activate(IGeneralHardware hardware)
        {
            // Removes the handler from the previous hardware, so its loss events stop reaching
            // this control and repeated activations do not stack handlers.
            if (this.hardware != null) { this.hardware.ConnectionLost -= new ConnectionLostDelegate(onConnectionLost); }
            this.hardware = hardware;
            calibrationManager = hardware.GetInterface<ICalibrationManager>();
            calibrationInformation = hardware.GetInterface<ICalibrationInformation>();
            localSettings = hardware.GetInterface<ILocalSettings>();

            // The password check and the initial connect happen once; later activations only
            // rebind interfaces and the handler.
            if (this.isFirstActivation)
            {
                #region get hashed password from local settings
                //get hashed password from local settings
                XmlElement pwdRoot = XmlHelper.SelectSingleNode(this.localSettings.Root, "Password");
                if (pwdRoot == null)
                {
                    this.passwordHash = 0;
                }
                else
                {
                    // XmlConvert.ToInt32 throws on text that is not an integer, and the exception
                    // leaves Activate.
                    this.passwordHash = System.Xml.XmlConvert.ToInt32(pwdRoot.InnerText);
                }
                #endregion

                //prompt for password if appicable
                if (this.passwordHash != 0)
                {
                    PromptPasswordForm prompt = new PromptPasswordForm(this.passwordHash);
                    if (prompt.ShowDialog() == DialogResult.Cancel)
                    {
                        // The exception leaves Activate before the connect and before
                        // isFirstActivation is cleared, so the next activation prompts again; the
                        // interface fields are already replaced by then.
                        throw new OperationCanceledException();
                    }
                }

                // Reuses the connect button handler; its arguments are unused.
                this.cmdReadFromHardware_Click(null, null);
                this.isFirstActivation = false;
            }
            // Added on every activation, balanced by the removal at the top of Activate.
            hardware.ConnectionLost += new ConnectionLostDelegate(onConnectionLost);
            this.btnConnect.Select();
        }

        public void Deactivate()
        {
            // Only the hardware reference is cleared; the interface fields keep what the last
            // Activate fetched.
            this.hardware = null;
        }

        public Control Ui
        {
            get { return this; }
        }

        public event ValuesChangedDelegate ValuesChanged;

        public void Save()
        {
            calibrationManager.Save();
            // Shown only if calibrationManager.Save returns without throwing.
            MessageBox.Show(Common.UI.CalibrationUi.Properties.Resources.ValuesWrittenSuccessfully,
                            Common.UI.CalibrationUi.Properties.Resources.OperationSucceeded);
        }

        public override string ToString()
        {
            return Properties.Resources.ToStringTabTitle;
        }

        private void cmdReadFromHardware_Click(object sender, EventArgs e)
        {
            // The returned flag drives SetState, so a failed connect leaves the controls disabled.
            bool connected = this.hardware.Connect(0);

            // must set fw-related buttons' state according to connection state
            SetState(connected);
        }

        private void SetState(bool connected)
        {
            // must set fw-related buttons' state according to connection state
            this.gbProductStatus.Enabled = connected;
            this.gbCalibrationStatus.Enabled = connected;
            this.btnApply.Enabled = connected;
            this.btnRead.Enabled = connected;
            this.btnImport.Enabled = connected;
            this.btnExport.Enabled = connected;
            this.btnResetToFactory.Enabled = connected;
            // Status is only queried when connected, because UpdateFirmwareStatus reads version
            // and calibration data from the hardware.
            if (connected) { UpdateFirmwareStatus(); }
        }

        private void onConnectionLost()
        {
            // ConnectionLost may be raised off the UI thread; BeginInvoke queues this same method
            // on the UI thread, where it then takes the else branch.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ConnectionLostDelegate(onConnectionLost));
            }
            else
            {
                SetState(false);
            }
        }

        private void rbControl_CheckedChanged(object sender, EventArgs e)
        {
            // In the designer mainForm is not set, so switching must be skipped.
            if (this.DesignMode) return;

            // SwitchHardware knows the start-up unit (MedicalInterface), the local unit
            // (AffinityLocal) and the simulated one (LocalSimulated); the buttons pass those.
            if (this.rbAutoDetect.Checked)
            {
                // Each call acts on whichever button is checked now, tested in the order
                // AutoDetect, Ethernet, RS232: AutoDetect maps to MedicalInterface, Ethernet to
                // LocalSimulated and RS232 to AffinityLocal.
                this.mainForm.SwitchHardware(CalibrationModes.HardwareSource.MedicalInterface);
                return;
            }

            if (this.rbEthernet.Checked)
            {
                this.mainForm.SwitchHardware(CalibrationModes.HardwareSource.LocalSimulated);
                return;
            }

            if (this.rbRS232.Checked)
            {
                this.mainForm.SwitchHardware(CalibrationModes.HardwareSource.AffinityLocal);
            }
        }

        private void InitializeFwRelatedStrings(object sender, EventArgs e)
        {
            // Runs on Load; the designer text of lblFwVersion takes major, minor and a long date.
            // It formats its own Text, so a second run would find no placeholders left.
            Version assGenVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            DateTime compilTimestampFromAssemblyGenVersion = VersionHelper.GetDatetimeFromVersion(assGenVersion);

            this.lblFwVersion.Text = String.Format(this.lblFwVersion.Text,
                                                    assGenVersion.Major,
                                                    assGenVersion.Minor,
                                                    compilTimestampFromAssemblyGenVersion.ToLongDateString());
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            Save();
            // Skipped if Save throws.
            this.mainForm.MarkSaved();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // The reload always runs; the status refresh, message and MarkSaved only follow when
            // the hardware reports itself connected.
            this.calibrationManager.Reload();
            if (this.hardware.Connected)
            {
                UpdateFirmwareStatus();
                MessageBox.Show(Common.UI.CalibrationUi.Properties.Resources.ValuesReadSuccessfully,
                                Common.UI.CalibrationUi.Properties.Resources.OperationSucceeded);
                this.mainForm.MarkSaved();
            }
        }

        private void UpdateFirmwareStatus()
        {
            IVersionInfo versionInfo = this.hardware.GetInterface<IVersionInfo>();

            // The title format takes the hardware version string as {0} and the product name as
            // {1}.
            String fwVersionString = VersionHelper.FormatVersion(versionInfo.HardwareVersion, "HW.FW");
            this.lblFwTitle.Text = String.Format(this.fwTitleStringFormat,
                                                fwVersionString,
                                                this.hardware.ProductName);
            fwVersionString = VersionHelper.FormatVersion(versionInfo.FirmwareVersion, "FW");
            this.lblFwWriteability.Text = String.Format(this.fwWriteabilityStringFormat, fwVersionString);

            this.lblProductStatus.Text = String.Format(this.productStatusStringFormat,
                                                      this.calibrationInformation.LastCalibrationDate.ToLongDateString());

            // Setting these raises their change handlers, but those compare against
            // calibrationInformation and find equal values, so a refresh raises no ValuesChanged.
            this.calibrationNextDatePicker.Value = this.calibrationInformation.NextCalibrationDate;
            this.calibrationContactTextBox.Text = this.calibrationInformation.CalibrationContact;
        }

        #region IO
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter          = "XML Files (*.xml)|*.xml";
            openDialog.CheckFileExists = true;
            openDialog.DefaultExt      = "xml";
            openDialog.Multiselect     = false;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                ImportExportOptionsForm f = new ImportExportOptionsForm();
                // The dialog result is not checked; only an empty option set (None) skips the
                // import below.
                f.ShowDialog();

                try
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, external DTDs and entities are not fetched while the file
                    // loads.
                    document.XmlResolver = null;
                    document.Load(openDialog.FileName);
                    if (f.CheckedOptions != ImportExportOption.None)
                    {
                        this.calibrationManager.Import(document.DocumentElement, f.CheckedOptions);
                        if (this.ValuesChanged != null)
                        {
                            this.ValuesChanged();
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure in loading or importing ends here, and ValuesChanged is not
                    // raised.
                    MessageBox.Show(Common.UI.CalibrationUi.Properties.Resources.InvalidFileFormat,
                        Common.UI.CalibrationUi.Properties.Resources.InvalidFileFormatHeader);
                }

            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();

            saveDialog.Filter = "All Files (*.xml)|*.xml";
            saveDialog.DefaultExt = Properties.Resources.FileDefaultExtension;
            saveDialog.OverwritePrompt = true;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // Every option is exported, regardless of what an import would select.
                XmlDocument document = calibrationManager.Export(ImportExportOption.All);
                XmlHelper.Save(document, saveDialog.FileName);
            }
        }

        private void cmdSetPassword_Click(object sender, EventArgs e)
        {

            // The form receives the current stored value of the password field.
            NewPasswordForm npForm = new NewPasswordForm(this.passwordHash);
            if (npForm.ShowDialog() != DialogResult.OK) return;

            #region Get hashed password from dialog
            string pwd = npForm.NewPassword;
            XmlElement pwdElement = XmlHelper.AutoGetElement(this.localSettings.Root, "Password");
            if (pwd == "") // clear password
            {
                // "0" is the value Activate reads as no password.
                pwdElement.InnerText = "0";
            }
            else // add password
            {
                // Stores string.GetHashCode as text; the passwordHash field keeps its old value,
                // since it is only read from settings on a first activation.
                pwdElement.InnerText = System.Xml.XmlConvert.ToString(pwd.GetHashCode());
            }
            #endregion

            // Without this save the new element stays only in memory.
            this.localSettings.Save();
        }
        #endregion

        private void cmdResetToFactory_Click(object sender, EventArgs e)
        {
        }

        private void OnCalibrationNextDatePickerValueChanged(object sender, EventArgs e)
        {
            DateTime value = this.calibrationNextDatePicker.Value;
            // Writing only on a real change keeps programmatic refreshes from raising
            // ValuesChanged.
            if (value != this.calibrationInformation.NextCalibrationDate)
            {
                this.calibrationInformation.NextCalibrationDate = this.calibrationNextDatePicker.Value;
                if (this.ValuesChanged != null)
                {
                    this.ValuesChanged();
                }
            }
        }

        private void OnCalibrationContactTextBoxTextChanged(object sender, EventArgs e)
        {
            string val = this.calibrationContactTextBox.Text;
            // Same guard as for the date: only a differing text is written and reported.
            if (val != this.calibrationInformation.CalibrationContact)
            {
                this.calibrationInformation.CalibrationContact = this.calibrationContactTextBox.Text;
                if (this.ValuesChanged != null)
                {
                    this.ValuesChanged();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources sets each control's text and layout from the resources, which is where
        /// the label format strings read in the constructor come from; the event wiring for every
        /// handler is also set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            this.btnConnect = new ZenveNo.UI.Button();
            this.btnApply = new ZenveNo.UI.Button();
            this.btnRead = new ZenveNo.UI.Button();
            this.btnImport = new ZenveNo.UI.Button();
            this.btnExport = new ZenveNo.UI.Button();
            this.btnSetPassword = new ZenveNo.UI.Button();
            this.btnResetToFactory = new ZenveNo.UI.Button();
            this.lblProduct = new ZenveNo.UI.Label();
            this.gbProductStatus = new ZenveNo.UI.GroupBox();
            this.lblFwVersion = new ZenveNo.UI.Label();
            this.lblFwWriteability = new ZenveNo.UI.Label();
            this.lblFwTitle = new ZenveNo.UI.Label();
            this.gbCalibrationStatus = new ZenveNo.UI.GroupBox();
            this.calibrationNextDatePicker = new ZenveNo.UI.DateTimePicker();
            this.calibrationContactTextBox = new ZenveNo.UI.TextBox();
            this.lblCalibrationNextDate = new ZenveNo.UI.Label();
            this.lblCalibrationContact = new ZenveNo.UI.Label();
            this.lblProductStatus = new ZenveNo.UI.Label();
            this.gbActions = new ZenveNo.UI.GroupBox();
            this.rbEthernet = new ZenveNo.UI.RadioButton();
            this.rbAutoDetect = new ZenveNo.UI.RadioButton();
            this.rbRS232 = new ZenveNo.UI.RadioButton();
            this.gbPortControl = new ZenveNo.UI.GroupBox();
            this.gbProductStatus.SuspendLayout();
            this.gbCalibrationStatus.SuspendLayout();
            this.gbActions.SuspendLayout();
            this.gbPortControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Click += new System.EventHandler(this.cmdReadFromHardware_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnRead.Name = "btnRead";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSetPassword
            // 
            resources.ApplyResources(this.btnSetPassword, "btnSetPassword");
            this.btnSetPassword.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSetPassword.Name = "btnSetPassword";
            this.btnSetPassword.Click += new System.EventHandler(this.cmdSetPassword_Click);
            // 
            // btnResetToFactory
            // 
            resources.ApplyResources(this.btnResetToFactory, "btnResetToFactory");
            this.btnResetToFactory.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnResetToFactory.Name = "btnResetToFactory";
            this.btnResetToFactory.Click += new System.EventHandler(this.cmdResetToFactory_Click);
            // 
            // lblProduct
            // 
            resources.ApplyResources(this.lblProduct, "lblProduct");
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbProductStatus
            // 
            resources.ApplyResources(this.gbProductStatus, "gbProductStatus");
            this.gbProductStatus.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.gbProductStatus.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbProductStatus.Controls.Add(this.lblFwVersion);
            this.gbProductStatus.Controls.Add(this.lblFwWriteability);
            this.gbProductStatus.Controls.Add(this.lblProduct);
            this.gbProductStatus.Controls.Add(this.lblFwTitle);
            this.gbProductStatus.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbProductStatus.Name = "gbProductStatus";
            this.gbProductStatus.TabStop = false;
            // 
            // lblFwVersion
            // 
            resources.ApplyResources(this.lblFwVersion, "lblFwVersion");
            this.lblFwVersion.Name = "lblFwVersion";
            this.lblFwVersion.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFwWriteability
            // 
            resources.ApplyResources(this.lblFwWriteability, "lblFwWriteability");
            this.lblFwWriteability.Name = "lblFwWriteability";
            this.lblFwWriteability.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFwTitle
            // 
            resources.ApplyResources(this.lblFwTitle, "lblFwTitle");
            this.lblFwTitle.Name = "lblFwTitle";
            this.lblFwTitle.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbCalibrationStatus
            // 
            resources.ApplyResources(this.gbCalibrationStatus, "gbCalibrationStatus");
            this.gbCalibrationStatus.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.gbCalibrationStatus.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbCalibrationStatus.Controls.Add(this.calibrationNextDatePicker);
            this.gbCalibrationStatus.Controls.Add(this.calibrationContactTextBox);
            this.gbCalibrationStatus.Controls.Add(this.lblCalibrationNextDate);
            this.gbCalibrationStatus.Controls.Add(this.lblCalibrationContact);
            this.gbCalibrationStatus.Controls.Add(this.lblProductStatus);
            this.gbCalibrationStatus.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbCalibrationStatus.Name = "gbCalibrationStatus";
            this.gbCalibrationStatus.TabStop = false;
            // 
            // calibrationNextDatePicker
            // 
            resources.ApplyResources(this.calibrationNextDatePicker, "calibrationNextDatePicker");
            this.calibrationNextDatePicker.CalendarForeColor = System.Drawing.Color.Black;
            this.calibrationNextDatePicker.CalendarTitleBackColor = System.Drawing.Color.FromArgb(0, 98, 109);
            this.calibrationNextDatePicker.CalendarTitleForeColor = System.Drawing.Color.White;
            this.calibrationNextDatePicker.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(134, 180, 186);
            this.calibrationNextDatePicker.Name = "calibrationNextDatePicker";
            this.calibrationNextDatePicker.ValueChanged += new System.EventHandler(this.OnCalibrationNextDatePickerValueChanged);
            // 
            // calibrationContactTextBox
            // 
            resources.ApplyResources(this.calibrationContactTextBox, "calibrationContactTextBox");
            this.calibrationContactTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.calibrationContactTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.calibrationContactTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.calibrationContactTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calibrationContactTextBox.Name = "calibrationContactTextBox";
            this.calibrationContactTextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.calibrationContactTextBox.TextChanged += new System.EventHandler(this.OnCalibrationContactTextBoxTextChanged);
            // 
            // lblCalibrationNextDate
            // 
            resources.ApplyResources(this.lblCalibrationNextDate, "lblCalibrationNextDate");
            this.lblCalibrationNextDate.Name = "lblCalibrationNextDate";
            this.lblCalibrationNextDate.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCalibrationContact
            // 
            resources.ApplyResources(this.lblCalibrationContact, "lblCalibrationContact");
            this.lblCalibrationContact.Name = "lblCalibrationContact";
            this.lblCalibrationContact.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProductStatus
            // 
            resources.ApplyResources(this.lblProductStatus, "lblProductStatus");
            this.lblProductStatus.Name = "lblProductStatus";
            this.lblProductStatus.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbActions
            // 
            this.gbActions.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.gbActions.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbActions.Controls.Add(this.btnConnect);
            this.gbActions.Controls.Add(this.btnApply);
            this.gbActions.Controls.Add(this.btnRead);
            this.gbActions.Controls.Add(this.btnImport);
            this.gbActions.Controls.Add(this.btnExport);
            this.gbActions.Controls.Add(this.btnSetPassword);
            resources.ApplyResources(this.gbActions, "gbActions");
            this.gbActions.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbActions.Name = "gbActions";
            this.gbActions.TabStop = false;
            // 
            // rbEthernet
            // 
            resources.ApplyResources(this.rbEthernet, "rbEthernet");
            this.rbEthernet.ForeColor = System.Drawing.Color.White;
            this.rbEthernet.Image = null;
            this.rbEthernet.Name = "rbEthernet";
            this.rbEthernet.UseVisualStyleBackColor = true;
            this.rbEthernet.CheckedChanged += new System.EventHandler(this.rbControl_CheckedChanged);
            // 
            // rbAutoDetect
            // 
            resources.ApplyResources(this.rbAutoDetect, "rbAutoDetect");
            this.rbAutoDetect.Checked = true;
            this.rbAutoDetect.ForeColor = System.Drawing.Color.White;
            this.rbAutoDetect.Image = null;
            this.rbAutoDetect.Name = "rbAutoDetect";
            this.rbAutoDetect.TabStop = true;
            this.rbAutoDetect.UseVisualStyleBackColor = true;
            this.rbAutoDetect.CheckedChanged += new System.EventHandler(this.rbControl_CheckedChanged);
            // 
            // rbRS232
            // 
            resources.ApplyResources(this.rbRS232, "rbRS232");
            this.rbRS232.ForeColor = System.Drawing.Color.White;
            this.rbRS232.Image = null;
            this.rbRS232.Name = "rbRS232";
            this.rbRS232.UseVisualStyleBackColor = true;
            this.rbRS232.CheckedChanged += new System.EventHandler(this.rbControl_CheckedChanged);
            // 
            // gbPortControl
            // 
            resources.ApplyResources(this.gbPortControl, "gbPortControl");
            this.gbPortControl.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.gbPortControl.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbPortControl.Controls.Add(this.rbAutoDetect);
            this.gbPortControl.Controls.Add(this.rbRS232);
            this.gbPortControl.Controls.Add(this.rbEthernet);
            this.gbPortControl.Controls.Add(this.btnResetToFactory);
            this.gbPortControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbPortControl.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbPortControl.Name = "gbPortControl";
            this.gbPortControl.TabStop = false;
            // 
            // MainControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Teal;
            this.Controls.Add(this.gbPortControl);
            this.Controls.Add(this.gbActions);
            this.Controls.Add(this.gbCalibrationStatus);
            this.Controls.Add(this.gbProductStatus);
            this.Name = "MainControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.InitializeFwRelatedStrings);
            this.gbProductStatus.ResumeLayout(false);
            this.gbProductStatus.PerformLayout();
            this.gbCalibrationStatus.ResumeLayout(false);
            this.gbCalibrationStatus.PerformLayout();
            this.gbActions.ResumeLayout(false);
            this.gbPortControl.ResumeLayout(false);
            this.gbPortControl.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null here, so Dispose skips disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.Button btnConnect;
        private ZenveNo.UI.Button btnApply;
        private ZenveNo.UI.Button btnRead;
        private ZenveNo.UI.Button btnImport;
        private ZenveNo.UI.Button btnExport;
        private ZenveNo.UI.Button btnSetPassword;
        private ZenveNo.UI.Button btnResetToFactory;
        private ZenveNo.UI.Label lblProduct;
        private ZenveNo.UI.GroupBox gbProductStatus;
        private ZenveNo.UI.Label lblFwWriteability;
        private ZenveNo.UI.Label lblFwTitle;
        private ZenveNo.UI.GroupBox gbCalibrationStatus;
        private ZenveNo.UI.Label lblCalibrationNextDate;
        private ZenveNo.UI.Label lblCalibrationContact;
        private ZenveNo.UI.Label lblProductStatus;
        private ZenveNo.UI.DateTimePicker calibrationNextDatePicker;
        private ZenveNo.UI.TextBox calibrationContactTextBox;
        private ZenveNo.UI.GroupBox gbActions;
        private ZenveNo.UI.Label lblFwVersion;
        private ZenveNo.UI.RadioButton rbEthernet;
        private ZenveNo.UI.RadioButton rbAutoDetect;
        private ZenveNo.UI.RadioButton rbRS232;
        private ZenveNo.UI.GroupBox gbPortControl;
   }
}

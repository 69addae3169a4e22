/*
 * Shows a dialog that lets the user give a stored protocol a new name. The caller creates the
 * dialog and must call Initialize before showing it; Initialize shows the current name in both
 * text boxes and takes a list of the visible, non-temporary protocols. Each edit of the new-name
 * box checks the text against the current name and that list, then sets the warning text and turns
 * the save button on or off. Saving writes the new name onto the protocol, asks the protocol
 * manager to save it, and sets a flag on the setup object.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.SettingsData;
using System.Collections.Generic;
using System.Drawing;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// Класс для создания диалогового окна переименования анализатора 
    /// </summary>
    public class RenameProtocolDialog : ZenveNo.UI.GradientForm
    {
        private IContainer components = null;
        protected ZenveNo.UI.GroupBox groupBoxProtocols;
        protected ZenveNo.UI.Label labelName;
        protected ZenveNo.UI.Button buttonCancel;
        protected ZenveNo.UI.Button buttonSave;
        private ZenveNo.UI.TextBox textBoxNameSettings;
        protected ZenveNo.UI.Label label1;
        private ZenveNo.UI.TextBox textBoxProtocolName;
        private ZenveNo.UI.Label labelWarning;
        private Protocol protocolToRename;

        private MainLogic ml = null;
        private MainSetup mainSetup;
        private List<Protocol> protocols = new List<Protocol>();
        
        /// <summary>
        /// Конструктор класса RenameProtocolDialog
        /// </summary>
        public RenameProtocolDialog()
        {
            
            InitializeComponent();

            
        }               

        /// <summary>
        /// Инициализирует переменные данными об настройках
        /// </summary>
        /// <param name="protocol"></param>
        /// <param name="mainLogic"></param>
        /// <param name="mainSetup"></param>
        internal void Initialize(Protocol protocol, MainLogic mainLogic, MainSetup mainSetup)
        {
            this.Icon = mainLogic.Suite.SuiteIcon;
            
            this.protocolToRename = protocol;
            ml = mainLogic;
            this.mainSetup = mainSetup;
            // Temporary protocols are left out, so a name used only by a temporary protocol does
            // not block saving. The list is taken once and is not refreshed while the dialog is
            // open.
            protocols = mainLogic.ProtocolManager.ProtocolsVisible.Where(e => !e.Temporary).ToList();
            // The read-only box keeps the current name. Setting the editable box raises
            // TextChanged, and because both boxes now match, the save button is turned off at
            // once.
            textBoxProtocolName.Text = textBoxNameSettings.Text = protocolToRename.ProtocolName;
        }

        /// <summary>
        /// Проверяет, не совпадает ли новое имя с уже существующим
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxProtocolName_TextChanged(object sender, EventArgs e)
        {
            // The string comparison is exact and case-sensitive. For example, if the current name
            // is "Test" and the user types "test", saving is allowed unless another listed
            // protocol is named "test".
            if (textBoxProtocolName.Text == textBoxNameSettings.Text
                || protocols.Any(p => p.ProtocolName == textBoxProtocolName.Text))
            {
                labelWarning.Text = ZALNERO.AUD.SettingsUI.Properties.Resources.textProtocolNameExist;
                buttonSave.Enabled = false;

                return;
            }
            else
            {
                labelWarning.Text = "";
                buttonSave.Enabled = true;
            }
            
        }

        /// <summary>
        /// Метод закрытия диалога
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Метод сохранения выполненных изменений
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The protocol object is changed directly before it is saved, so anyone holding a
            // reference to it sees the new name.
            protocolToRename.ProtocolName = textBoxProtocolName.Text;
            ml.ProtocolManager.SaveSettings(protocolToRename);
            // This flag is set only after a save; closing with the cancel button leaves it
            // unchanged.
            mainSetup.FeedbackOnRenameProtocol = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from the constructor, before Initialize. It builds the controls, applies their
        /// layout and text from the form's resources, and connects the TextChanged handler and both
        /// Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RenameProtocolDialog));
            this.groupBoxProtocols = new ZenveNo.UI.GroupBox();
            this.labelWarning = new ZenveNo.UI.Label();
            this.textBoxProtocolName = new ZenveNo.UI.TextBox();
            this.label1 = new ZenveNo.UI.Label();
            this.textBoxNameSettings = new ZenveNo.UI.TextBox();
            this.labelName = new ZenveNo.UI.Label();
            this.buttonCancel = new ZenveNo.UI.Button();
            this.buttonSave = new ZenveNo.UI.Button();
            this.groupBoxProtocols.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxProtocols
            // 
            this.groupBoxProtocols.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxProtocols.CaptionTextAlign = HorizontalAlignment.Left;
            this.groupBoxProtocols.Controls.Add(this.labelWarning);
            this.groupBoxProtocols.Controls.Add(this.textBoxProtocolName);
            this.groupBoxProtocols.Controls.Add(this.label1);
            this.groupBoxProtocols.Controls.Add(this.textBoxNameSettings);
            this.groupBoxProtocols.Controls.Add(this.labelName);
            resources.ApplyResources(this.groupBoxProtocols, StringTable.ResourceStrings.aQFIXiSpJ7(34400));
            this.groupBoxProtocols.ForeColor = Color.White;
            this.groupBoxProtocols.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34438);
            this.groupBoxProtocols.TabStop = false;
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, StringTable.ResourceStrings.aQFIXiSpJ7(34476));
            this.labelWarning.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.labelWarning.BorderWidth = 1f;
            this.labelWarning.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34500);
            this.labelWarning.PaintType = ZenveNo.UI.Label.PaintTypes.Warning;
            this.labelWarning.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // textBoxProtocolName
            // 
            this.textBoxProtocolName.AutoCompleteMode = AutoCompleteMode.None;
            this.textBoxProtocolName.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxProtocolName, StringTable.ResourceStrings.aQFIXiSpJ7(34524));
            this.textBoxProtocolName.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textBoxProtocolName.ForeColor = SystemColors.WindowText;
            this.textBoxProtocolName.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34572);
            this.textBoxProtocolName.TextBackColor = SystemColors.Control;
            this.textBoxProtocolName.TextChanged += new EventHandler(this.textBoxProtocolName_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.ResourceStrings.aQFIXiSpJ7(34620));
            this.label1.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.label1.BorderWidth = 1f;
            this.label1.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34636);
            this.label1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // textBoxNameSettings
            // 
            this.textBoxNameSettings.AutoCompleteMode = AutoCompleteMode.None;
            this.textBoxNameSettings.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxNameSettings, StringTable.ResourceStrings.aQFIXiSpJ7(34652));
            this.textBoxNameSettings.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textBoxNameSettings.ForeColor = SystemColors.WindowText;
            this.textBoxNameSettings.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34708);
            this.textBoxNameSettings.ReadOnly = true;
            this.textBoxNameSettings.TextBackColor = SystemColors.Control;
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, StringTable.ResourceStrings.aQFIXiSpJ7(34764));
            this.labelName.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.labelName.BorderWidth = 1f;
            this.labelName.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34786);
            this.labelName.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, StringTable.ResourceStrings.aQFIXiSpJ7(34808));
            this.buttonCancel.ImageTransparentColor = Color.Empty;
            this.buttonCancel.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34836);
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, StringTable.ResourceStrings.aQFIXiSpJ7(34864));
            this.buttonSave.ImageTransparentColor = Color.Empty;
            this.buttonSave.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34888);
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // RenameProtocolDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, StringTable.ResourceStrings.aQFIXiSpJ7(34912));
            this.Controls.Add(this.groupBoxProtocols);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.ResourceStrings.aQFIXiSpJ7(34926);
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.groupBoxProtocols.ResumeLayout(false);
            this.groupBoxProtocols.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

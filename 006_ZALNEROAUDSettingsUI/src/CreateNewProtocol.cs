/*
 * Dialog that creates a new protocol by copying an existing one under a new name. The caller
 * passes a starting protocol and the main logic to LoadContext, which lists the visible
 * non-temporary protocols as copy sources and preselects the starting one. Each edit of the name
 * re-runs validation, which shows a message and switches Save on or off. Save clones the selected
 * source, makes the clone visible, writable and non-factory with a fresh Guid, and closes with OK.
 * The caller then reads the result from GetNewProtocol.
 */
using GradientForm = ZenveNo.UI.GradientForm;
using GroupBox = ZenveNo.UI.GroupBox;
using Label = ZenveNo.UI.Label;
using TextBox = ZenveNo.UI.TextBox;
using Button = ZenveNo.UI.Button;
using ComboBox = ZenveNo.UI.ComboBox;
using ZenveNo.UI;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.AUD.AUDLogic;

using ZALNERO.AUD.SettingsData;
using System;
using System.Collections.Generic;
using ZALNERO.AUD.SettingsUI.Properties;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Drawing;

namespace ZALNERO.AUD.SettingsUI
{
    public class CreateNewProtocol : GradientForm
    {
        /// <summary>
        /// Holds the starting protocol from LoadContext until Save replaces it with the clone, so
        /// after Cancel GetNewProtocol still returns the protocol that was passed in.
        /// </summary>
        private ZALNERO.AUD.SettingsData.Protocol newProtocol;
        private ZALNERO.AUD.AUDLogic.MainLogic mainLogic;
        /// <summary>
        /// Copy sources shown in the combo box; it stays empty until LoadContext fills it.
        /// </summary>
        private List<ZALNERO.AUD.SettingsData.Protocol> protocols;
        private IContainer components;

        public ZALNERO.AUD.SettingsData.Protocol GetNewProtocol
        {
            get { return newProtocol; }
        }

        #region dialog
        public CreateNewProtocol()
        {
            protocols = new List<Protocol>();
            InitializeComponent();
        }
        #endregion Dialog

        #region public
        internal void LoadContext(Protocol protocol, MainLogic logic)
        {
            // Assigned before the name is put into the text box below, because setting the text
            // can raise TextChanged, and that handler reads newProtocol.ProtocolName.
            newProtocol = protocol;
            mainLogic = logic;
            // Temporary protocols are filtered out here, so they can neither be copied nor block a
            // name in IsNameUnique.
            protocols = logic.ProtocolManager.ProtocolsVisible.Where(p => !p.Temporary).ToList();
            // The box starts with the passed protocol's own name, which validation reports as
            // already existing.
            textBoxProtocolName.Text = newProtocol.ProtocolName;
            comboBoxSelectedProtocol.Items.AddRange(protocols.ToArray());
            // Preselects the passed protocol as the source. If it is not in the filtered list,
            // the first listed protocol is selected.
            comboBoxSelectedProtocol.SelectedItem = protocol;
            if (comboBoxSelectedProtocol.SelectedIndex < 0 && protocols.Count > 0)
                comboBoxSelectedProtocol.SelectedIndex = 0;
            Icon = logic.Suite.SuiteIcon;
        }
        #endregion public

        #region private

        /// <summary>
        /// Save is enabled only for a trimmed name that is non-empty, differs from the starting
        /// name and matches no listed protocol, and only with a protocol to copy selected.
        /// </summary>
        private void textBoxProtocolName_TextChanged(object sender, System.EventArgs e)
        {
            RemoveInvalidCharacters(textBoxProtocolName);
            // Every check uses the trimmed text, so "  Name  " is tested as "Name"; a name equal
            // to the starting protocol gets the same message as any other duplicate.
            if (textBoxProtocolName.Text.Trim() == newProtocol.ProtocolName)
            {
                labelMessage.Text = Resources.textProtocolNameExist;
                buttonSave.Enabled = false;
            }
            else if (textBoxProtocolName.Text.Trim() == "")
            {
                labelMessage.Text = Resources.textProtocolNameMissing;
                buttonSave.Enabled = false;
            }
            else if (!IsNameUnique(textBoxProtocolName.Text.Trim()))
            {
                labelMessage.Text = Resources.textProtocolNameExist;
                buttonSave.Enabled = false;
            }
            else
            {
                labelMessage.Text = "";
                // Even a valid name needs a source to copy: with an empty list SelectedItem is
                // null and Save stays off.
                buttonSave.Enabled = comboBoxSelectedProtocol.SelectedItem != null;
            }
        }

        /// <summary>
        /// Replacing Text raises TextChanged again and re-enters validation; the caret is then
        /// moved to the end so typing continues after the last character.
        /// </summary>
        private void RemoveInvalidCharacters(ZenveNo.UI.TextBox textBox)
        {
            if (textBox.Text.Contains(StringTable.ResourceStrings.GetString(4654)))
            {
                textBox.Text = textBox.Text.Replace(StringTable.ResourceStrings.GetString(4660), "");
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        /// <summary>
        /// Compares the name with each listed item's ToString text by exact, case-sensitive
        /// equality, so "Test" and "test" count as different names.
        /// </summary>
        private bool IsNameUnique(string name)
        {
            foreach (object item in comboBoxSelectedProtocol.Items)
            {
                if (item.ToString() == name)
                    return false;
            }
            return true;
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            // Cloning leaves the source protocol unchanged. It relies on a selected item, which
            // the preselection in LoadContext supplies whenever a protocol is listed.
            newProtocol = ((Protocol)comboBoxSelectedProtocol.SelectedItem).Clone();
            newProtocol.FactoryProtocol = false;
            newProtocol.Visible = true;
            newProtocol.Market = RegionCode.All;
            // A fresh Guid gives the copy its own identity, separate from the source it was cloned
            // from.
            newProtocol.Guid = Guid.NewGuid();
            newProtocol.Readonly = false;
            // The untrimmed text is stored, although validation compared the trimmed text; " A "
            // passes as "A" but is saved with its spaces.
            newProtocol.ProtocolName = textBoxProtocolName.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// summary
        /// Clean up any resources being used.
        /// summary
        /// param name="disposing"true if managed resources should be disposed; otherwise, false.param
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// summary
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// summary
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateNewProtocol));
            groupBoxProtocols = new GroupBox();
            comboBoxSelectedProtocol = new ComboBox();
            label2 = new Label();
            labelMessage = new Label();
            textBoxProtocolName = new TextBox();
            label1 = new Label();
            buttonCancel = new Button();
            buttonSave = new Button();
            groupBoxProtocols.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxProtocols
            // 
            groupBoxProtocols.CaptionFormat = Wrap.Normal;
            groupBoxProtocols.CaptionTextAlign = HorizontalAlignment.Left;
            groupBoxProtocols.Controls.Add(comboBoxSelectedProtocol);
            groupBoxProtocols.Controls.Add(label2);
            groupBoxProtocols.Controls.Add(labelMessage);
            groupBoxProtocols.Controls.Add(textBoxProtocolName);
            groupBoxProtocols.Controls.Add(label1);
            resources.ApplyResources(groupBoxProtocols, StringTable.ResourceStrings.GetString(4666));
            groupBoxProtocols.ForeColor = Color.White;
            groupBoxProtocols.Name = StringTable.ResourceStrings.GetString(4704);
            groupBoxProtocols.TabStop = false;
            // 
            // comboBoxSelectedProtocol
            // 
            comboBoxSelectedProtocol.AutoCompleteMode = AutoCompleteMode.Suggest;
            comboBoxSelectedProtocol.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxSelectedProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxSelectedProtocol, StringTable.ResourceStrings.GetString(4742));
            comboBoxSelectedProtocol.FormattingEnabled = true;
            comboBoxSelectedProtocol.Name = StringTable.ResourceStrings.GetString(4794);
            // 
            // label2
            // 
            resources.ApplyResources(label2, StringTable.ResourceStrings.GetString(4846));
            label2.BorderColor = Color.FromArgb(60, 0, 0, 0);
            label2.BorderWidth = 1F;
            label2.Name = StringTable.ResourceStrings.GetString(4862);
            label2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelMessage
            // 
            resources.ApplyResources(labelMessage, StringTable.ResourceStrings.GetString(4878));
            labelMessage.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelMessage.BorderWidth = 1F;
            labelMessage.Name = StringTable.ResourceStrings.GetString(4902);
            labelMessage.PaintType = ZenveNo.UI.Label.PaintTypes.Warning;
            labelMessage.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // textBoxProtocolName
            // 
            textBoxProtocolName.AutoCompleteMode = AutoCompleteMode.None;
            textBoxProtocolName.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(textBoxProtocolName, StringTable.ResourceStrings.GetString(4926));
            textBoxProtocolName.AutoValidate = AutoValidate.EnableAllowFocusChange;
            textBoxProtocolName.ForeColor = SystemColors.WindowText;
            textBoxProtocolName.Name = StringTable.ResourceStrings.GetString(4974);
            textBoxProtocolName.TextBackColor = SystemColors.Control;
            textBoxProtocolName.TextChanged += new System.EventHandler(textBoxProtocolName_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(label1, StringTable.ResourceStrings.GetString(5022));
            label1.BorderColor = Color.FromArgb(60, 0, 0, 0);
            label1.BorderWidth = 1F;
            label1.Name = StringTable.ResourceStrings.GetString(5038);
            label1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, StringTable.ResourceStrings.GetString(5054));
            buttonCancel.ImageTransparentColor = Color.Empty;
            buttonCancel.Name = StringTable.ResourceStrings.GetString(5082);
            buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(buttonSave, StringTable.ResourceStrings.GetString(5110));
            buttonSave.ImageTransparentColor = Color.Empty;
            buttonSave.Name = StringTable.ResourceStrings.GetString(5134);
            buttonSave.Click += new System.EventHandler(buttonSave_Click);
            // 
            // CreateNewProtocol
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, StringTable.ResourceStrings.GetString(5158));
            Controls.Add(groupBoxProtocols);
            Controls.Add(buttonCancel);
            Controls.Add(buttonSave);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.ResourceStrings.GetString(5172);
            groupBoxProtocols.ResumeLayout(false);
            groupBoxProtocols.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Created in InitializeComponent, which the constructor runs before any other member uses
        /// these controls.
        /// </summary>
        protected GroupBox groupBoxProtocols;
        private Label labelMessage;
        private TextBox textBoxProtocolName;
        protected Label label1;
        protected Button buttonCancel;
        protected Button buttonSave;
        protected Label label2;
        protected ComboBox comboBoxSelectedProtocol;

        #endregion Private
    }
}

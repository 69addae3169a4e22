/*
 * Password prompt whose OK button becomes enabled once the typed text matches either the password
 * passed to the constructor or a master password read from the string table. OK and Cancel carry
 * their DialogResult values, so clicking either closes the form with that result without needing
 * click handlers, and the caller acts on that result.
 */
using GradientForm = ZenveNo.UI.GradientForm;
using Button = ZenveNo.UI.Button;
using TextBox = ZenveNo.UI.TextBox;
using Label = ZenveNo.UI.Label;
using ZALNERO.AUD.SettingsUI.Properties;
using ZenveNo.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZALNERO.AUD.SettingsUI
{
    public class DeleteReadOnlyDialog : GradientForm
    {
        #region dialog

        /// <summary>
        /// Second accepted value besides password; it is loaded once in the constructor.
        /// </summary>
        private String masterPassword;
        private String password;
        private IContainer components;
        private Button buttonOk;
        private Button buttonCancel;
        private TextBox textBoxPassword;
        private Label labelInfo;


        /// <summary>
        /// Setting this after construction does not re-check the OK button; the new value is only
        /// compared on the next text change.
        /// </summary>
        public String Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public DeleteReadOnlyDialog(String password)
        {
            masterPassword = StringTable.ResourceStrings.GetString(5210);
            this.password = "";
            InitializeComponent();
            Password = password;
            // Only the caller's password is checked here, against the still empty box; constructed
            // with "", OK starts enabled.
            buttonOk.Enabled = (this.password == textBoxPassword.Text) ? true : false;
        }

        #endregion Dialog

        #region public
        #endregion public

        #region private

        #region UI actions

        /// summary
        /// Eneble OK button.
        /// summary
        private void textBoxPassword_TextChanged(object sender, System.EventArgs e)
        {
            // OK is enabled on a match and is not disabled again here, so later edits leave it
            // enabled.
            if (textBoxPassword.Text == password || textBoxPassword.Text == masterPassword)
            {
                buttonOk.Enabled = true;
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeleteReadOnlyDialog));
            buttonOk = new Button();
            buttonCancel = new Button();
            textBoxPassword = new TextBox();
            labelInfo = new Label();
            SuspendLayout();
            // 
            // buttonOk
            // 
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonOk, StringTable.ResourceStrings.GetString(5228));
            buttonOk.Name = StringTable.ResourceStrings.GetString(5248);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonCancel, StringTable.ResourceStrings.GetString(5268));
            buttonCancel.Name = StringTable.ResourceStrings.GetString(5296);
            // 
            // textBoxPassword
            // 
            textBoxPassword.AutoCompleteMode = AutoCompleteMode.None;
            textBoxPassword.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(textBoxPassword, StringTable.ResourceStrings.GetString(5324));
            textBoxPassword.AutoValidate = AutoValidate.EnableAllowFocusChange;
            textBoxPassword.ForeColor = SystemColors.WindowText;
            textBoxPassword.Name = StringTable.ResourceStrings.GetString(5344);
            textBoxPassword.TextBackColor = SystemColors.Window;
            textBoxPassword.UseSystemPasswordChar = true;
            textBoxPassword.TextChanged += new System.EventHandler(textBoxPassword_TextChanged);
            // 
            // labelInfo
            // 
            labelInfo.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelInfo.BorderWidth = 1F;
            resources.ApplyResources(labelInfo, StringTable.ResourceStrings.GetString(5364));
            labelInfo.Name = StringTable.ResourceStrings.GetString(5380);
            labelInfo.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // DeleteReadOnlyDialog
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, StringTable.ResourceStrings.GetString(5396));
            Controls.Add(labelInfo);
            Controls.Add(textBoxPassword);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            Name = StringTable.ResourceStrings.GetString(5410);
            ResumeLayout(false);
        }
        #endregion
        #endregion UI actions

        #endregion Private
    }
}

/*
 * A modal dialog for entering or picking a template name. Callers fill ExistingTemplates and
 * DefaultTemplate, show the dialog, then read TemplateName once it closes. Unless built in
 * new-template mode, selecting a list item copies its text into the name box, and double-clicking
 * also closes the dialog with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveNo.Report
{
    public class TemplateDialog : ZenveNo.UI.GradientForm
    {
        /// <summary>
        /// True only through the bool constructor; it makes list clicks leave the name box alone
        /// and keeps double-click from closing.
        /// </summary>
        private bool m_bNewMode;

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.Label TemplateNameLabel;
        private ZenveNo.UI.TextBox TemplateNameTextBox;
        private ZenveNo.UI.Button OkDialogButton;
        private ZenveNo.UI.Button CancelDialogButton;
        private ZenveNo.UI.ListView listView1;
        private ZenveNo.UI.Label ExistingTemplatesLabel;
        private ZenveNo.UI.Label DefForLabel;
        private ZenveNo.UI.TextBox DefForTextBox;

        public TemplateDialog()
        {
            InitializeComponent();
        }

        public TemplateDialog(bool newTemplateMode)
        {
            InitializeComponent();
            m_bNewMode = newTemplateMode;
        }

        public string TemplateName
        {
            get { return TemplateNameTextBox.Text; }
            set { TemplateNameTextBox.Text = value; }
        }

        public string DefaultTemplate
        {
            set { DefForTextBox.Text = value; }
        }

        public ArrayList ExistingTemplates
        {
            set
            {
                // Each call appends, so setting twice lists duplicates; a non-string element fails
                // the foreach cast.
                foreach (string res in value)
                    listView1.Items.Add(res);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNewMode)
                return;

            // MultiSelect is off, so at most one item is selected; the count check covers events
            // raised while the selection is cleared.
            if (listView1.SelectedItems.Count > 0)
                TemplateNameTextBox.Text = listView1.SelectedItems[0].Text;
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (m_bNewMode)
                return;

            if (listView1.SelectedItems.Count > 0)
                TemplateNameTextBox.Text = listView1.SelectedItems[0].Text;

            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TemplateDialog));
            this.TemplateNameLabel = new ZenveNo.UI.Label();
            this.TemplateNameTextBox = new ZenveNo.UI.TextBox();
            this.OkDialogButton = new ZenveNo.UI.Button();
            this.CancelDialogButton = new ZenveNo.UI.Button();
            this.listView1 = new ZenveNo.UI.ListView();
            this.ExistingTemplatesLabel = new ZenveNo.UI.Label();
            this.DefForLabel = new ZenveNo.UI.Label();
            this.DefForTextBox = new ZenveNo.UI.TextBox();
            this.SuspendLayout();
            // 
            // TemplateNameLabel
            // 
            resources.ApplyResources(this.TemplateNameLabel, Runtime.Loader.ResourceLoader.DecryptString(12102));
            this.TemplateNameLabel.Name = Runtime.Loader.ResourceLoader.DecryptString(12124);
            this.TemplateNameLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // TemplateNameTextBox
            // 
            this.TemplateNameTextBox.AutoCompleteMode = AutoCompleteMode.None;
            this.TemplateNameTextBox.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.TemplateNameTextBox, Runtime.Loader.ResourceLoader.DecryptString(12146));
            this.TemplateNameTextBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.TemplateNameTextBox.ForeColor = SystemColors.WindowText;
            this.TemplateNameTextBox.Name = Runtime.Loader.ResourceLoader.DecryptString(12172);
            this.TemplateNameTextBox.TextBackColor = SystemColors.Window;
            // 
            // OkDialogButton
            // 
            this.OkDialogButton.DialogResult = DialogResult.OK;
            this.OkDialogButton.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(this.OkDialogButton, Runtime.Loader.ResourceLoader.DecryptString(12198));
            this.OkDialogButton.Name = Runtime.Loader.ResourceLoader.DecryptString(12218);
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.DialogResult = DialogResult.Cancel;
            this.CancelDialogButton.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(this.CancelDialogButton, Runtime.Loader.ResourceLoader.DecryptString(12238));
            this.CancelDialogButton.Name = Runtime.Loader.ResourceLoader.DecryptString(12266);
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, Runtime.Loader.ResourceLoader.DecryptString(12294));
            this.listView1.MultiSelect = false;
            this.listView1.Name = Runtime.Loader.ResourceLoader.DecryptString(12332);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.List;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // ExistingTemplatesLabel
            // 
            resources.ApplyResources(this.ExistingTemplatesLabel, Runtime.Loader.ResourceLoader.DecryptString(12370));
            this.ExistingTemplatesLabel.Name = Runtime.Loader.ResourceLoader.DecryptString(12386);
            this.ExistingTemplatesLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // DefForLabel
            // 
            resources.ApplyResources(this.DefForLabel, Runtime.Loader.ResourceLoader.DecryptString(12402));
            this.DefForLabel.Name = Runtime.Loader.ResourceLoader.DecryptString(12446);
            this.DefForLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // DefForTextBox
            // 
            this.DefForTextBox.AutoCompleteMode = AutoCompleteMode.None;
            this.DefForTextBox.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.DefForTextBox, Runtime.Loader.ResourceLoader.DecryptString(12490));
            this.DefForTextBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.DefForTextBox.ForeColor = SystemColors.WindowText;
            this.DefForTextBox.Name = Runtime.Loader.ResourceLoader.DecryptString(12538);
            this.DefForTextBox.ReadOnly = true;
            this.DefForTextBox.TextBackColor = SystemColors.Control;
            // 
            // TemplateDialog
            // 
            resources.ApplyResources(this, Runtime.Loader.ResourceLoader.DecryptString(12586));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.DefForTextBox);
            this.Controls.Add(this.DefForLabel);
            this.Controls.Add(this.ExistingTemplatesLabel);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.CancelDialogButton);
            this.Controls.Add(this.OkDialogButton);
            this.Controls.Add(this.TemplateNameTextBox);
            this.Controls.Add(this.TemplateNameLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Runtime.Loader.ResourceLoader.DecryptString(12600);
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

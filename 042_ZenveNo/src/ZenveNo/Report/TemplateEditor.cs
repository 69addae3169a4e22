/*
 * Lets the user edit the HTML of named report templates held in a ReportTemplates collection,
 * storing each template as MHT through EditorForm.HtmlToMHT and loading it back with MHTToHtml.
 * The caller sets ReportTemplates, and optionally TemplateKeywordList, and then calls Initialize,
 * which fills the name combo box and the field list. The name typed or picked in templateCB is
 * copied into currentTemplateName, and baselineDocumentText holds the editor text as it was last
 * loaded or saved. Picking another template, New and closing the form each call
 * CheckIfSaveRequired first, which compares the editor with that baseline and may prompt, save or
 * stop the action.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Text;

using ZenveNo.UI;

namespace ZenveNo.Report
{
	/// <summary>
	/// Summary description for TemplateEditor.
	/// </summary>
	public class TemplateEditor : GradientForm
	{
		/// <summary>
		/// Must be set before Initialize, because RefreshTemplatesList and the handlers read
		/// templates.Templates without a null check.
		/// </summary>
		private ReportTemplates templates = null;
		private string currentTemplateName = "";
		/// <summary>
		/// Snapshot of editor.DocumentText after the last load or save; any difference from it
		/// counts as unsaved work.
		/// </summary>
		private string baselineDocumentText = "";
		/// <summary>
		/// May stay null, in which case the field list is empty; its items are shown and inserted
		/// through their ToString.
		/// </summary>
		private System.Collections.ArrayList templateKeywordList = null;

		public ReportTemplates ReportTemplates
		{
			get { return templates; }
			set { templates = value; }
		}
		public System.Collections.ArrayList TemplateKeywordList
		{
			get { return templateKeywordList; }
			set { templateKeywordList = value; }
		}

		public TemplateEditor()
		{
			currentTemplateName = "";
			baselineDocumentText = "";
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void Initialize()
		{
			RefreshTemplatesList();
			RefreshUDList();

			// The empty page is sent through HtmlToMHT and back, so it starts in the same form a
			// saved and reloaded template would have.
			editor.DocumentText = EditorForm.MHTToHtml(EditorForm.HtmlToMHT("<HTML><HEAD><TITLE></TITLE></HEAD><BODY></BODY></HTML>"));
			editor.templateComboBox.Visible = false;
			editor.toolStripLabelInsertTemplate.Visible = false;
		}

		private void RefreshTemplatesList()
		{
			templateCB.Items.Clear();
			
			foreach(ReportTemplate template in templates.Templates)
				templateCB.Items.Add(template.Name);
		}
		
		private void RefreshUDList()
		{
			udLB.Items.Clear();
			if( templateKeywordList!=null)
			{
				foreach(TemplateKeyword keyword in templateKeywordList)
				{
					udLB.Items.Add(keyword);
				}
			}
		}

        /// <summary>
        /// Returns true when the caller may go on and false when it must stop. For a template found
        /// by name whose text differs from the baseline, Yes writes the text into the template but
        /// leaves the baseline alone, and true is still returned. For a name not found, Yes with a
        /// non-blank name adds and reselects a new template, Yes with a blank name asks for a name,
        /// and both return false. Answering No returns true, so the caller goes on without the
        /// edits.
        /// </summary>
        private bool CheckIfSaveRequired()
        {
            if (this.currentTemplateName != null)
            {
                ReportTemplate template = this.templates.GetTemplate(this.currentTemplateName);
                if (template != null)
                {
                    if (this.editor.DocumentText != this.baselineDocumentText)
                    {
                        DialogResult result = ZenveNo.UI.MessageBox.Show(Properties.Resources.TEMPLATE_CHANGED_SAVE, "", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            template.Template = EditorForm.HtmlToMHT(this.editor.DocumentText);
                        }
                    }
                }
                else
                {
                    if (this.editor.Document.Body.InnerHtml != null)
                    {
                        DialogResult result = ZenveNo.UI.MessageBox.Show(Properties.Resources.TEMPLATE_NOT_SAVED_YET, "", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            if (this.currentTemplateName.Trim().Length > 0)
                            {
                                template = new ReportTemplate(this.currentTemplateName);
                                template.Template = EditorForm.HtmlToMHT(this.editor.DocumentText);

                                this.templates.Templates.Add(template);
                                this.baselineDocumentText = this.editor.DocumentText;
                                this.RefreshTemplatesList();
                                this.templateCB.SelectedText = this.currentTemplateName;
                                this.templateCB.Text = this.currentTemplateName;

                                // Returning false stops the caller from loading another template
                                // or closing, so the newly added template stays on screen.
                                return false;
                            }
                            else
                            {
                                ZenveNo.UI.MessageBox.Show(Properties.Resources.ENTER_TEMPLATE_NAME);
                                this.templateCB.SelectedText = this.currentTemplateName;
                                this.templateCB.Text = this.currentTemplateName;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

		private void OnTemplateIndexChanged(object sender, System.EventArgs e)
		{
            // Index -1, set by OnNew and OnDelete, loads nothing.
            if (this.templateCB.SelectedIndex != -1)
            {
                if (!this.CheckIfSaveRequired())
                {
                    return;
                }
                string templateName = (string)this.templateCB.SelectedItem;
                ReportTemplate selectedTemplate = this.templates.GetTemplate(templateName);
                if (selectedTemplate != null)
                {
                    this.editor.Document.Body.InnerHtml = EditorForm.MHTToHtml(selectedTemplate.Template);
                    this.currentTemplateName = selectedTemplate.Name;
                    // The baseline is read back from DocumentText after the body is replaced, so
                    // an untouched template compares equal in the next save check.
                    this.baselineDocumentText = this.editor.DocumentText;
                    this.currentDateCheckBox.Checked = selectedTemplate.CurrentTemplate;
                }
            }
		}

		private void OnInsert(object sender, System.EventArgs e)
		{
			if(this.udLB.SelectedIndex != -1)
			{
				// The placeholder goes in through the clipboard so Editor.Paste inserts it as
				// HTML. Whatever the user had on the clipboard is replaced. A field named Total
				// becomes ##Total## in white text, the placeholder TemplateCtrl fills.
				Clipboard.SetText("<font style=\"color:white \">##" + this.udLB.SelectedItem.ToString() + "##</font>");
				editor.Paste();
				editor.Focus();
			}
		}

		private void OnClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            // editor.Closing is set only when the save check lets the close go on; otherwise the
            // close is cancelled and the form stays open.
            if (!this.CheckIfSaveRequired())
            {
                e.Cancel = true;
                return;
            }
            this.editor.Closing = true;
		}

		private void OnSave()
		{
            if (this.templateCB.Text != null && this.templateCB.Text.Trim().Length > 0)
            {
                ReportTemplate template = this.templates.GetTemplate(this.templateCB.Text);
                if (template != null)
                {
                    template.Template = EditorForm.HtmlToMHT(this.editor.DocumentText);
                    template.CurrentTemplate = this.currentDateCheckBox.Checked;
                    this.baselineDocumentText = this.editor.DocumentText;
                }
                else
                {
                    // The constructor gets SelectedText, but Name is overwritten with the typed
                    // text two lines down, so the stored name is what templateCB shows.
                    template = new ReportTemplate(this.templateCB.SelectedText);
                    template.Template = EditorForm.HtmlToMHT(this.editor.DocumentText);
                    template.Name = this.templateCB.Text;
                    template.CurrentTemplate = this.currentDateCheckBox.Checked;
                    this.baselineDocumentText = this.editor.DocumentText;
                    this.templates.Templates.Add(template);
                }

                // Rebuilding the list drops the selection, so the saved name is looked up and
                // reselected. That raises OnTemplateIndexChanged, which finds no changes because
                // baselineDocumentText was just updated.
                this.RefreshTemplatesList();
                // The loop does not stop at a match, so with duplicate names the last one is
                // selected.
                for (int i = 0; i < this.templateCB.Items.Count; i++)
                {
                    if ((string)this.templateCB.Items[i] == template.Name)
                    {
                        this.templateCB.SelectedIndex = i;
                    }
                }
            }
            else
            {
                ZenveNo.UI.MessageBox.Show(Properties.Resources.ENTER_TEMPLATE_NAME);
            }
		}

		private void OnNew(object sender, System.EventArgs e)
		{
            if (!this.CheckIfSaveRequired())
            {
                return;
            }
            // OnTemplateIndexChanged ignores index -1; currentTemplateName and the baseline keep
            // their old values until a new name is typed.
            this.templateCB.SelectedIndex = -1;
            this.templateCB.Focus();
            this.editor.Clear();
		}

		private void OnDelete(object sender, System.EventArgs e)
		{
			if(this.templateCB.Text!=null)
			{
				DialogResult result = ZenveNo.UI.MessageBox.Show(Properties.Resources.DELETE_ARE_YOU_SURE, "", MessageBoxButtons.YesNo);
				if(result == DialogResult.Yes)
				{
					// The template removed is the one named by whatever text is in the box, typed
					// or selected.
					this.templates.Remove(this.templateCB.Text);
					this.RefreshTemplatesList();
					this.templateCB.SelectedIndex = -1;
					this.templateCB.Text = "";
					this.editor.Clear();
				}
			}
		}

		private void OnSaveButtonClick(object sender, System.EventArgs e)
		{
			OnSave();
		}

		private void OnTextChanged(object sender, System.EventArgs e)
		{
			// Wired to Validated, so it runs when focus leaves the box; blank text keeps the
			// previous name.
			if(templateCB.Text != null && templateCB.Text.Trim().Length > 0)
			{
				this.currentTemplateName = templateCB.Text;
			}
		}

		private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keeps currentTemplateName current on each keystroke, so a save check before
			// validation already sees the typed name.
			if(templateCB.Text != null && templateCB.Text.Trim().Length > 0)
			{
				this.currentTemplateName = templateCB.Text;
			}
		}

		private void CurrentDeteCheckBox_Click(object sender, System.EventArgs e)
		{

			// With templates A, B and C and text "B", checking sets B to true and A and C to
			// false, leaving one current template; with empty text nothing changes. Unchecking
			// clears only the named template.
			if(this.currentDateCheckBox.Checked)
			{
				foreach(ReportTemplate template in templates.Templates)
				{
					if(template.Name == this.templateCB.Text && this.templateCB.Text != "")
						template.CurrentTemplate = true;
					else if( this.templateCB.Text != "")
						template.CurrentTemplate = false;
				}
			}
			else
			{
				foreach(ReportTemplate template in templates.Templates)
				{
					if(template.Name == this.templateCB.Text && this.templateCB.Text != "" )
						template.CurrentTemplate = false;
				}
			}
		}

		/// <summary>
		/// Double-clicking a field acts like the OK button.
		/// </summary>
		private void OnUDDoubleClick(object sender, System.EventArgs e)
		{
			this.OnInsert(null, null);
		}

		private void OnEditUD(object sender, System.EventArgs e)
		{
			UDKeywords keywords = new UDKeywords();
			keywords.TemplateKeyWordList = this.templateKeywordList;
			// This form is hidden while the keyword dialog is modal, then the dialog's list, which
			// may be a different object, replaces the stored one.
			this.Visible = false;
			keywords.ShowDialog(this);
			this.Visible = true;
			
			this.templateKeywordList = keywords.TemplateKeyWordList;
			RefreshUDList();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditor));
            this.udLB = new ZenveNo.UI.ListBox();
            this.labelUserDefinedFields = new ZenveNo.UI.Label();
            this.okButton = new ZenveNo.UI.Button();
            this.templateCB = new ZenveNo.UI.ComboBox();
            this.templateLabel = new ZenveNo.UI.Label();
            this.saveButton = new ZenveNo.UI.Button();
            this.deleteButton = new ZenveNo.UI.Button();
            this.newButton = new ZenveNo.UI.Button();
            this.currentDateCheckBox = new ZenveNo.UI.CheckBox();
            this.editUDButton = new ZenveNo.UI.Button();
            this.editor = new ZenveNo.Report.Editor();
            this.SuspendLayout();
            // 
            // udLB
            // 
            this.udLB.BackColor = System.Drawing.Color.Transparent;
            this.udLB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.udLB.ForeColor = System.Drawing.Color.White;
            this.udLB.FormattingEnabled = true;
            this.udLB.Location = new System.Drawing.Point(849, 47);
            this.udLB.Name = "udLB";
            this.udLB.Size = new System.Drawing.Size(228, 629);
            this.udLB.TabIndex = 1;
            this.udLB.DoubleClick += new System.EventHandler(this.OnUDDoubleClick);
            // 
            // labelUserDefinedFields
            // 
            this.labelUserDefinedFields.AutoSize = true;
            this.labelUserDefinedFields.Location = new System.Drawing.Point(850, 30);
            this.labelUserDefinedFields.Name = "labelUserDefinedFields";
            this.labelUserDefinedFields.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelUserDefinedFields.Size = new System.Drawing.Size(99, 13);
            this.labelUserDefinedFields.TabIndex = 2;
            this.labelUserDefinedFields.Text = "User-defined fields:";
            // 
            // okButton
            // 
            this.okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.okButton.Location = new System.Drawing.Point(804, 347);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(42, 28);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.OnInsert);
            // 
            // templateCB
            // 
            this.templateCB.BackColor = System.Drawing.SystemColors.Control;
            this.templateCB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.templateCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.templateCB.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.templateCB.FormattingEnabled = true;
            this.templateCB.IntegralHeight = false;
            this.templateCB.Location = new System.Drawing.Point(107, 12);
            this.templateCB.Name = "templateCB";
            this.templateCB.Size = new System.Drawing.Size(179, 22);
            this.templateCB.TabIndex = 4;
            this.templateCB.SelectedIndexChanged += new System.EventHandler(this.OnTemplateIndexChanged);
            this.templateCB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.templateCB.Validated += new System.EventHandler(this.OnTextChanged);
            // 
            // templateLabel
            // 
            this.templateLabel.AutoSize = true;
            this.templateLabel.Location = new System.Drawing.Point(12, 15);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.templateLabel.Size = new System.Drawing.Size(89, 13);
            this.templateLabel.TabIndex = 5;
            this.templateLabel.Text = "Template name:";
            // 
            // saveButton
            // 
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.saveButton.Location = new System.Drawing.Point(289, 9);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(81, 28);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // deleteButton
            // 
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.deleteButton.Location = new System.Drawing.Point(451, 9);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(81, 28);
            this.deleteButton.TabIndex = 7;
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.OnDelete);
            // 
            // newButton
            // 
            this.newButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.newButton.Location = new System.Drawing.Point(370, 9);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(81, 28);
            this.newButton.TabIndex = 8;
            this.newButton.Text = "New";
            this.newButton.Click += new System.EventHandler(this.OnNew);
            // 
            // currentDateCheckBox
            // 
            this.currentDateCheckBox.Appearance = System.Windows.Forms.Appearance.Normal;
            this.currentDateCheckBox.AutoSize = true;
            this.currentDateCheckBox.ForeColor = System.Drawing.Color.White;
            this.currentDateCheckBox.Image = null;
            this.currentDateCheckBox.Location = new System.Drawing.Point(535, 16);
            this.currentDateCheckBox.MinimumSize = new System.Drawing.Size(0, 0);
            this.currentDateCheckBox.Name = "currentDateCheckBox";
            this.currentDateCheckBox.Size = new System.Drawing.Size(106, 17);
            this.currentDateCheckBox.TabIndex = 9;
            this.currentDateCheckBox.Text = "Current template";
            this.currentDateCheckBox.UseVisualStyleBackColor = true;
            this.currentDateCheckBox.Visible = false;
            this.currentDateCheckBox.Click += new System.EventHandler(this.CurrentDeteCheckBox_Click);
            // 
            // editUDButton
            // 
            this.editUDButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.editUDButton.Location = new System.Drawing.Point(928, 686);
            this.editUDButton.Name = "editUDButton";
            this.editUDButton.Size = new System.Drawing.Size(149, 28);
            this.editUDButton.TabIndex = 10;
            this.editUDButton.Text = "Edit user-defined fields";
            this.editUDButton.Click += new System.EventHandler(this.OnEditUD);
            // 
            // editor
            // 
            this.editor.BodyHtml = null;
            this.editor.BodyText = null;
            this.editor.CanLoadTemplate = true;
            this.editor.CanSave = true;
            this.editor.DataChanged = false;
            this.editor.DocumentText = resources.GetString("editor.DocumentText");
            this.editor.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.editor.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.editor.FontSize = ZenveNo.Report.FontSize.Three;
            this.editor.Location = new System.Drawing.Point(12, 47);
            this.editor.Name = "editor";
            this.editor.Size = new System.Drawing.Size(786, 667);
            this.editor.TabIndex = 0;
            this.editor.SaveReportEvent += new ZenveNo.Report.Editor.SaveReportDelegate(this.OnSave);
            // 
            // TemplateEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 726);
            this.Controls.Add(this.editUDButton);
            this.Controls.Add(this.currentDateCheckBox);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.templateLabel);
            this.Controls.Add(this.templateCB);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.labelUserDefinedFields);
            this.Controls.Add(this.udLB);
            this.Controls.Add(this.editor);
            this.Name = "TemplateEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TemplateEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClose);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the live document; its SaveReportEvent is routed to OnSave, as the Save button is.
		/// </summary>
		private ZenveNo.Report.Editor editor;
		private ZenveNo.UI.ListBox udLB;
		private ZenveNo.UI.Label labelUserDefinedFields;
		private ZenveNo.UI.Button okButton;
		/// <summary>
		/// Editable drop-down whose Text, not only its selection, names the template to save or
		/// delete.
		/// </summary>
		private ZenveNo.UI.ComboBox templateCB;
		private ZenveNo.UI.Label templateLabel;
		private ZenveNo.UI.Button saveButton;
		private ZenveNo.UI.Button deleteButton;
		private ZenveNo.UI.Button newButton;
		/// <summary>
		/// Hidden by the designer, so its click handler only runs if it is made visible elsewhere.
		/// </summary>
		private ZenveNo.UI.CheckBox currentDateCheckBox;
		private ZenveNo.UI.Button editUDButton;
	}
}

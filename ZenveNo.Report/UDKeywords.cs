using System;
using System.Collections;
using System.Windows.Forms;
using ZenveNo.Report.Properties;
using ZenveNo.UI;

namespace ZenveNo.Report
{
	/// <summary>
	/// Dialog to add, change and delete the user-defined keywords. A keyword written here is
	/// editable: its content is the editor's page, kept as MHT.
	/// </summary>
	public class UDKeywords : GradientForm
	{
		private ArrayList keywords;
		private ZenveNo.UI.ListBox keywordLB;
		private ZenveNo.UI.TextBox nameTextBox;
		private ZenveNo.UI.Button newButton;
		private ZenveNo.UI.Button saveButton;
		private ZenveNo.UI.Button deleteButton;
		private ZenveNo.UI.Button closeButton;
		private Editor editor;

		public UDKeywords()
		{
			InitializeComponent();
			// Starts on an empty page passed through the same MHT round trip as stored content.
			editor.DocumentText = EditorForm.MHTToHtml(EditorForm.HtmlToMHT("<HTML><HEAD><TITLE></TITLE></HEAD><BODY></BODY></HTML>"));
		}

		public ArrayList TemplateKeyWordList
		{
			get { return keywords; }
			set
			{
				// Holds the caller's list, not a copy, so adds and deletes here change that list
				// directly.
				keywords = value;
				RefreshList();
			}
		}

		private void RefreshList()
		{
			keywordLB.Items.Clear();
			foreach (TemplateKeyword keyword in keywords)
				keywordLB.Items.Add(keyword);
		}

		private void OnKeywordSelected(object sender, EventArgs e)
		{
			TemplateKeyword keyword = keywordLB.SelectedItem as TemplateKeyword;
			if (keyword == null)
				return;
			nameTextBox.Text = keyword.Name;
			// Only editable keywords hold MHT. Others hold HTML and are shown as they are.
			editor.Document.Body.InnerHtml = keyword.Editable ? EditorForm.MHTToHtml(keyword.Content) : keyword.Content;
		}

		private void OnNew(object sender, EventArgs e)
		{
			// Deselecting raises OnKeywordSelected, which returns early when nothing is selected.
			keywordLB.SelectedIndex = -1;
			nameTextBox.Text = "";
			editor.Clear();
		}

		private void OnSave(object sender, EventArgs e)
		{
			string name = nameTextBox.Text.Trim();
			if (name.Length == 0)
			{
				ZenveNo.UI.MessageBox.Show(this, Resources.KEYWORD_ENTER_NAME);
				return;
			}
			TemplateKeyword keyword = null;
			// No break: with duplicate names, the last match is the one updated.
			foreach (TemplateKeyword listed in keywords)
			{
				if (listed.Name == name)
					keyword = listed;
			}
			// New keywords are always editable, so their content is stored as MHT.
			if (keyword == null)
			{
				keyword = new TemplateKeyword();
				keyword.Name = name;
				keyword.Editable = true;
				keywords.Add(keyword);
			}
			keyword.Content = keyword.Editable ? EditorForm.HtmlToMHT(editor.BodyHtml) : editor.BodyHtml;
			RefreshList();
			// Reselects the saved keyword, because RefreshList rebuilt the items.
			keywordLB.SelectedItem = keyword;
		}

		private void OnDelete(object sender, EventArgs e)
		{
			if (keywordLB.SelectedIndex == -1)
			{
				ZenveNo.UI.MessageBox.Show(this, Resources.KEYWORD_SELECT_ONE_DELETE);
				return;
			}
			if (ZenveNo.UI.MessageBox.Show(this, Resources.DELETE_ARE_YOU_SURE, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				keywords.Remove(keywordLB.SelectedItem);
				RefreshList();
				// Clears the name and the editor, so the next Save creates a new keyword.
				OnNew(null, null);
			}
		}

		private void InitializeComponent()
		{
			keywordLB = new ZenveNo.UI.ListBox();
			nameTextBox = new ZenveNo.UI.TextBox();
			newButton = new ZenveNo.UI.Button();
			saveButton = new ZenveNo.UI.Button();
			deleteButton = new ZenveNo.UI.Button();
			closeButton = new ZenveNo.UI.Button();
			editor = new Editor();
			keywordLB.Location = new System.Drawing.Point(12, 12);
			keywordLB.Size = new System.Drawing.Size(180, 420);
			keywordLB.SelectedIndexChanged += new EventHandler(OnKeywordSelected);
			nameTextBox.Location = new System.Drawing.Point(204, 12);
			nameTextBox.Size = new System.Drawing.Size(200, 22);
			newButton.Location = new System.Drawing.Point(410, 9);
			newButton.Size = new System.Drawing.Size(81, 28);
			newButton.Text = "New";
			newButton.Click += new EventHandler(OnNew);
			saveButton.Location = new System.Drawing.Point(491, 9);
			saveButton.Size = new System.Drawing.Size(81, 28);
			saveButton.Text = "Save";
			saveButton.Click += new EventHandler(OnSave);
			deleteButton.Location = new System.Drawing.Point(572, 9);
			deleteButton.Size = new System.Drawing.Size(81, 28);
			deleteButton.Text = "Delete";
			deleteButton.Click += new EventHandler(OnDelete);
			closeButton.Location = new System.Drawing.Point(683, 9);
			closeButton.Size = new System.Drawing.Size(81, 28);
			closeButton.Text = "Close";
			closeButton.DialogResult = DialogResult.OK;
			editor.Location = new System.Drawing.Point(204, 44);
			editor.Size = new System.Drawing.Size(560, 388);
			editor.CanSave = false;
			editor.CanLoadTemplate = false;
			ClientSize = new System.Drawing.Size(776, 444);
			Controls.Add(keywordLB);
			Controls.Add(nameTextBox);
			Controls.Add(newButton);
			Controls.Add(saveButton);
			Controls.Add(deleteButton);
			Controls.Add(closeButton);
			Controls.Add(editor);
			CancelButton = closeButton;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "User-defined fields";
		}
	}
}

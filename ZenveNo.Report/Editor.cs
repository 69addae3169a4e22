using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveNo.Report
{
	/// <summary>
	/// The report's HTML editor: the page in the browser stand-in, whose HTML text the user edits,
	/// under a tool strip to save, search and insert a template.
	/// </summary>
	public class Editor : UserControl, SearchableBrowser
	{
		public delegate void SaveReportDelegate();

		public event SaveReportDelegate SaveReportEvent;

		private SHDocVw.WebBrowser browser;
		private ToolStrip toolStrip;
		private ToolStripButton saveButton;
		private ToolStripButton searchButton;
		public ToolStripLabel toolStripLabelInsertTemplate;
		public ToolStripComboBox templateComboBox;
		private bool canLoadTemplate = true;

		public Editor()
		{
			browser = new SHDocVw.WebBrowser();
			browser.Dock = DockStyle.Fill;
			browser.TextChanged += new EventHandler(OnTextChanged);
			saveButton = new ToolStripButton("Save");
			saveButton.Click += new EventHandler(OnSaveClick);
			searchButton = new ToolStripButton("Search");
			searchButton.Click += new EventHandler(OnSearchClick);
			toolStripLabelInsertTemplate = new ToolStripLabel("Insert template:");
			templateComboBox = new ToolStripComboBox();
			templateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			toolStrip = new ToolStrip();
			toolStrip.Items.AddRange(new ToolStripItem[] { saveButton, searchButton, toolStripLabelInsertTemplate, templateComboBox });
			Controls.Add(browser);
			Controls.Add(toolStrip);
		}

		/// <summary>
		/// The whole page as HTML text.
		/// </summary>
		public string DocumentText
		{
			get { return browser.Text; }
			set { browser.Text = value; }
		}

		public mshtml.HTMLDocument Document
		{
			get { return browser.Document; }
		}

		public string BodyHtml
		{
			get { return Document.Body.InnerHtml; }
			set { Document.Body.InnerHtml = value; }
		}

		public string BodyText
		{
			get { return Document.Body.InnerText; }
			set { Document.Body.InnerText = value; }
		}

		/// <summary>
		/// Shows the template list to insert from.
		/// </summary>
		public bool CanLoadTemplate
		{
			get { return canLoadTemplate; }
			set
			{
				canLoadTemplate = value;
				toolStripLabelInsertTemplate.Visible = value;
				templateComboBox.Visible = value;
			}
		}

		public bool CanSave
		{
			get { return saveButton.Visible; }
			set { saveButton.Visible = value; }
		}

		/// <summary>
		/// Set by any edit of the page.
		/// </summary>
		public bool DataChanged { get; set; }

		/// <summary>
		/// Set by the window holding the editor once it may close.
		/// </summary>
		public bool Closing { get; set; }

		public Color EditorBackColor
		{
			get { return browser.BackColor; }
			set { browser.BackColor = value; }
		}

		public Color EditorForeColor
		{
			get { return browser.ForeColor; }
			set { browser.ForeColor = value; }
		}

		public FontSize FontSize { get; set; }

		/// <summary>
		/// Inserts the clipboard's text (HTML) at the caret.
		/// </summary>
		public void Paste()
		{
			browser.Paste();
		}

		/// <summary>
		/// Empties the page's body.
		/// </summary>
		public void Clear()
		{
			Document.Body.InnerHtml = "";
		}

		/// <summary>
		/// Selects the next match after the selection (forward) or the last one before it. Case is
		/// ignored unless matchCase; with matchWholeWord a match must not touch a letter or digit.
		/// </summary>
		public bool Search(string text, bool forward, bool matchWholeWord, bool matchCase)
		{
			string page = browser.Text;
			StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			int index = forward ? browser.SelectionStart + browser.SelectionLength : Math.Min(browser.SelectionStart - 1, page.Length - text.Length);
			while (index >= 0 && index <= page.Length - text.Length)
			{
				index = forward ? page.IndexOf(text, index, comparison) : page.LastIndexOf(text, index + text.Length - 1, comparison);
				if (index < 0)
					break;
				bool wordStart = index == 0 || !char.IsLetterOrDigit(page[index - 1]);
				bool wordEnd = index + text.Length == page.Length || !char.IsLetterOrDigit(page[index + text.Length]);
				if (!matchWholeWord || (wordStart && wordEnd))
				{
					browser.Select(index, text.Length);
					browser.ScrollToCaret();
					return true;
				}
				index += forward ? 1 : -1;
			}
			return false;
		}

		private void OnTextChanged(object sender, EventArgs e)
		{
			DataChanged = true;
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			if (SaveReportEvent != null)
				SaveReportEvent();
		}

		private void OnSearchClick(object sender, EventArgs e)
		{
			using (SearchDialog dialog = new SearchDialog(this))
				dialog.ShowDialog(FindForm());
		}
	}
}

using System;
using System.IO;
using System.Windows.Forms;
using ChilkatDotNet2;
using ZALNERO;
using ZenveNo.Report.Properties;
using ZenveNo.UI;

namespace ZenveNo.Report
{
	/// <summary>
	/// The report editor's window: the report in the editor, a template inserted from the editor's
	/// list with its ##keywords## filled in, and the template manager. The report and the templates
	/// are kept in the suite's data folder.
	/// </summary>
	public class EditorForm : GradientForm
	{
		private const string BlankPage = "<HTML><HEAD><TITLE></TITLE></HEAD><BODY></BODY></HTML>";

		/// <summary>
		/// The folder path is joined by plain concatenation, so it has to end with a separator.
		/// </summary>
		private readonly string templatesPath = PathSingleton.Instance.Path + "ReportTemplates.xml";
		private readonly string reportPath = PathSingleton.Instance.Path + "Report.mht";
		private ReportTemplates templates;
		private Editor editor;
		private MenuStrip menuStrip;
		private ToolStripMenuItem templatesMenuItem;

		public EditorForm()
		{
			InitializeComponent();
			templates = ReportTemplates.Load(templatesPath);
			RefreshTemplateList();
			// A missing report starts from the blank page, passed through the same MHT round trip
			// as a saved report.
			editor.DocumentText = MHTToHtml(File.Exists(reportPath) ? File.ReadAllText(reportPath) : HtmlToMHT(BlankPage));
			// Cleared after loading, so that setting DocumentText is not taken as an unsaved
			// change.
			editor.DataChanged = false;
		}

		public static string HtmlToMHT(string html)
		{
			return new Mht().HtmlToMHT(html);
		}

		public static string MHTToHtml(string mht)
		{
			return new Mht().MHTToHtml(mht);
		}

		private void RefreshTemplateList()
		{
			editor.templateComboBox.Items.Clear();
			foreach (ReportTemplate template in templates.Templates)
				editor.templateComboBox.Items.Add(template.Name);
		}

		/// <summary>
		/// Runs on every selection change of the combo box, so picking a template asks before
		/// anything is replaced.
		/// </summary>
		private void OnInsertTemplate(object sender, EventArgs e)
		{
			// The combo box holds names. GetTemplate returns the first template of that name, or
			// null.
			ReportTemplate template = templates.GetTemplate((string)editor.templateComboBox.SelectedItem);
			if (template == null)
				return;
			if (ZenveNo.UI.MessageBox.Show(this, Resources.textConfirm_InsertTemplate, Resources.textReportEditor, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				TemplateCtrl templateCtrl = new TemplateCtrl();
				templateCtrl.KeywordList = templates.Keywords;
				// Replaces the whole body; it does not insert at the cursor. The template is
				// stored as MHT and turned into HTML first.
				editor.Document.Body.InnerHtml = templateCtrl.ReplaceTemplateElements(MHTToHtml(template.Template));
			}
		}

		private void OnSaveReport()
		{
			// Creates the data folder when missing, so the first save succeeds.
			Directory.CreateDirectory(Path.GetDirectoryName(reportPath));
			File.WriteAllText(reportPath, HtmlToMHT(editor.DocumentText));
			editor.DataChanged = false;
		}

		private void OnTemplates(object sender, EventArgs e)
		{
			using (TemplateEditor templateEditor = new TemplateEditor())
			{
				templateEditor.ReportTemplates = templates;
				templateEditor.TemplateKeywordList = templates.Keywords;
				templateEditor.Initialize();
				templateEditor.ShowDialog(this);
				// The dialog result is ignored: keywords are copied back and the file is saved
				// even after Cancel.
				templates.Keywords = templateEditor.TemplateKeywordList;
			}
			templates.Save(templatesPath);
			// Rebuilt so that renamed or removed templates no longer show in the combo box.
			RefreshTemplateList();
		}

		private void InitializeComponent()
		{
			editor = new Editor();
			menuStrip = new MenuStrip();
			templatesMenuItem = new ToolStripMenuItem("Templates...");
			templatesMenuItem.Click += new EventHandler(OnTemplates);
			menuStrip.Items.Add(templatesMenuItem);
			editor.Dock = DockStyle.Fill;
			editor.SaveReportEvent += new Editor.SaveReportDelegate(OnSaveReport);
			editor.templateComboBox.SelectedIndexChanged += new EventHandler(OnInsertTemplate);
			ClientSize = new System.Drawing.Size(900, 650);
			Controls.Add(editor);
			Controls.Add(menuStrip);
			MainMenuStrip = menuStrip;
			StartPosition = FormStartPosition.CenterScreen;
			Text = Resources.textReportEditor;
		}
	}
}

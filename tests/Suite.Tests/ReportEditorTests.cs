using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenveNo.Report;

namespace Suite.Tests
{
	/// <summary>
	/// Part 042, the report editor: templates saved and reopened through the template manager,
	/// ##keyword## replacement, the search dialog, and the MHT conversion (MimeKit stand-in).
	/// </summary>
	public class ReportEditorTests
	{
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Invoke(owner, args);
		}

		[Fact]
		public void TemplateSavedWithTheSaveButtonReopensFromTheFile()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			ReportTemplates templates = new ReportTemplates();
			using (TemplateEditor first = new TemplateEditor())
			{
				first.ReportTemplates = templates;
				first.Initialize();
				first.Show();
				Field<ComboBox>(first, "templateCB").Text = "Letter";
				Call(first, "OnKeyUp", null, null);
				Field<Editor>(first, "editor").BodyHtml = "Dear ##Patient##";
				Field<Button>(first, "saveButton").PerformClick();
			}
			templates.Save(path);

			ReportTemplates reopened = ReportTemplates.Load(path);
			File.Delete(path);
			using (TemplateEditor second = new TemplateEditor())
			{
				second.ReportTemplates = reopened;
				second.Initialize();
				Field<ComboBox>(second, "templateCB").SelectedIndex = 0;
				Assert.Equal("Dear ##Patient##", Field<Editor>(second, "editor").BodyHtml);
			}
		}

		[Fact]
		public void ClosingIsCancelledWhenTheSaveCheckSaysStop()
		{
			ReportTemplates templates = new ReportTemplates();
			// The user answers the "not saved yet" question with Yes.
			Timer answer = new Timer { Interval = 200 };
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name.Contains("MessageBox") && form.Visible)
					{
						form.DialogResult = DialogResult.Yes;
						return;
					}
				}
			};
			using (TemplateEditor editor = new TemplateEditor())
			{
				editor.ReportTemplates = templates;
				editor.Initialize();
				editor.Show();
				Field<ComboBox>(editor, "templateCB").Text = "Letter";
				Call(editor, "OnKeyUp", null, null);
				Field<Editor>(editor, "editor").BodyHtml = "Dear";
				answer.Start();
				editor.Close();
				answer.Dispose();

				Assert.NotNull(templates.GetTemplate("Letter"));
				Assert.True(editor.Visible);
			}
		}

		[Fact]
		public void PlaceholdersAreReplacedWithTheirKeywordsContent()
		{
			TemplateKeyword patient = new TemplateKeyword { Name = "Patient", Editable = true, Content = EditorForm.HtmlToMHT("<b>Jane</b>") };
			TemplateKeyword age = new TemplateKeyword { Name = "Age", Editable = false, Content = "42" };
			TemplateCtrl templateCtrl = new TemplateCtrl();
			templateCtrl.KeywordList = new ArrayList { patient, age };

			string report = templateCtrl.ReplaceTemplateElements("<BODY>Dear ##Patient##, age ##Age##.##Unknown##</BODY>");

			Assert.Equal("<BODY>Dear <b>Jane</b>, age 42.</BODY>", report);
		}

		[Fact]
		public void AFieldInsertedFromTheListIsFilledWhenTheTemplateIsInserted()
		{
			ReportTemplates templates = new ReportTemplates();
			templates.Keywords.Add(new TemplateKeyword { Name = "Patient", Editable = false, Content = "Jane" });
			using (TemplateEditor editor = new TemplateEditor())
			{
				editor.ReportTemplates = templates;
				editor.TemplateKeywordList = templates.Keywords;
				editor.Initialize();
				editor.Show();
				Field<ComboBox>(editor, "templateCB").Text = "Letter";
				Call(editor, "OnKeyUp", null, null);
				Field<ListBox>(editor, "udLB").SelectedIndex = 0;
				Field<Button>(editor, "okButton").PerformClick();
				Field<Button>(editor, "saveButton").PerformClick();
			}

			// As EditorForm inserts a template picked from its list.
			TemplateCtrl templateCtrl = new TemplateCtrl { KeywordList = templates.Keywords };
			string report = templateCtrl.ReplaceTemplateElements(EditorForm.MHTToHtml(templates.GetTemplate("Letter").Template));

			Assert.Contains(">Jane</font>", report);
			Assert.DoesNotContain("#", report);
		}

		[Fact]
		public void SearchDialogSearchesDownWithMatchCaseAndWholeWord()
		{
			Editor editor = new Editor();
			editor.DocumentText = "Test tested TEST test";
			TextBox page = Field<TextBox>(editor, "browser");
			using (SearchDialog dialog = new SearchDialog(editor))
			{
				dialog.Show();
				Field<TextBox>(dialog, "textBoxTextToSearch").Text = "test";
				Field<RadioButton>(dialog, "checkDown").Checked = true;
				Field<CheckBox>(dialog, "checkCase").Checked = true;
				Field<CheckBox>(dialog, "checkWholeWord").Checked = true;
				Field<Button>(dialog, "buttonSearch").PerformClick();
			}
			Assert.Equal(17, page.SelectionStart);
			Assert.Equal(4, page.SelectionLength);
		}

		[Fact]
		public void SearchUpFindsTheLastMatchBeforeTheSelection()
		{
			Editor editor = new Editor();
			editor.DocumentText = "Test tested TEST test";
			TextBox page = Field<TextBox>(editor, "browser");
			page.Select(17, 4);

			Assert.True(editor.Search("test", false, true, false));
			Assert.Equal(12, page.SelectionStart);
			Assert.True(editor.Search("test", false, false, true));
			Assert.Equal(5, page.SelectionStart);
			Assert.False(editor.Search("test", false, true, true));
		}

		[Fact]
		public void MhtTurnsBackIntoTheSameHtml()
		{
			string html = "<HTML><BODY>Hörtest = ok ##Patient##</BODY></HTML>";

			string mht = EditorForm.HtmlToMHT(html);

			Assert.Contains("multipart/related", mht);
			Assert.Contains("text/html", mht);
			Assert.Equal(html, EditorForm.MHTToHtml(mht));
		}
	}
}

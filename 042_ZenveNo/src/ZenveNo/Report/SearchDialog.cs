/*
 * Collects search text, direction, whole-word and case options and hands them to the browser's
 * Search on each click, showing a message when Search returns false. The last entered text is
 * saved to a static field on dispose and restored by the next dialog, so all instances share it.
 */
using System;
using System.Windows.Forms;

using ZenveNo.UI;
using ZenveNo.Report.Properties;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZenveNo.Report
{
	public partial class SearchDialog : GradientForm
	{
		private readonly SearchableBrowser browser;
		/// <summary>
		/// Static, so the text survives between dialogs; written only in OnDisposed.
		/// </summary>
		private static String textToSearch;
		#region Конструктор

		public SearchDialog(SearchableBrowser browser)
		{
			InitializeComponent();
			
			this.browser = browser;
			checkUp.Checked = true;
			textBoxTextToSearch.Text = SearchDialog.textToSearch;

			// Set here because the TextChanged handler is subscribed only afterwards, so restoring
			// the text does not run it.
			buttonSearch.Enabled = textBoxTextToSearch.Text.Length > 0;

			// подписка на события
			Disposed += new EventHandler(OnDisposed);
			textBoxTextToSearch.TextChanged += new EventHandler(OnTextBoxTextToSearchTextChanged);
		}

		#endregion

		#region Обработчики событий

		private void OnTextBoxTextToSearchTextChanged(object o, EventArgs v)
		{
			buttonSearch.Enabled = textBoxTextToSearch.Text.Length > 0;
		}

		private void OnDisposed(object o, EventArgs v)
		{
			SearchDialog.textToSearch = textBoxTextToSearch.Text;
		}

		private void OnButtonSearchClick(object o, EventArgs v)
		{
			// The second argument is true only when Down is selected; Up is the default.
			if (!browser.Search(textBoxTextToSearch.Text, checkDown.Checked, checkWholeWord.Checked, checkCase.Checked))
			{
				MessageBox.Show(this, Resources.textFinishedSearching,
					Resources.textSearch, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void OnButtonCancelClick(object o, EventArgs v)
		{
			Close();
		}

		#endregion

		#region IDispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}

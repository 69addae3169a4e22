/*
 * Declares shared enums for the report editor's load state, selection kind, font size and
 * report-versus-template mode, plus a search interface for the editor.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using Encoding = System.Text.Encoding;
using ZenveNo.Report;


namespace ZenveNo.Report
{
	#region Enums

	public enum ReadyState
	{
		Uninitialized = 0,
		Loading = 1,
		Loaded = 2,
		Interactive = 3,
		Complete = 4
	}

	public enum SelectionType
	{
		Text = 0,
		Control = 1,
		None = 2
	}

	public enum FontSize
	{
		One = 0,
		Two = 1,
		Three = 2,
		Four = 3,
		Five = 4,
		Six = 5,
		Seven = 6,
		/// <summary>
		/// NA takes the value 7, just past Seven at 6.
		/// </summary>
		NA = 7
	}

	public enum EditorMode
	{
		ReportMode = 0,
		TemplateMode = 1
	}
	#endregion

	// ZALNERO expects that the report editor will implement an interface for text search.
	public interface SearchableBrowser
	{
		/// <summary>
		/// The three flags choose direction, whole-word matching and case sensitivity.
		/// </summary>
		bool Search(string text, bool forward, bool matchWholeWord, bool matchCase);
	}
}

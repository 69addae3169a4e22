/*
 * A modal formatting dialog for a print element. It edits the font, text wrap and fit-to-size
 * settings through the embedded font editor, plus two check boxes. Each property reads or writes a
 * child control directly, so the caller sets values before showing the dialog and reads them back
 * after it closes.
 */
using System;
using System.Windows.Forms;

using ZenveNo.UI;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
	public partial class Format : GradientForm
	{
		public Format()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Wired in the designer to the caption box's CheckStateChanged. The border box is enabled
		/// only while the caption box is checked. Its own Checked value is not cleared, so
		/// RoundedCorners can still return true while that box is disabled.
		/// </summary>
		private void FormatControlCaption_CheckedChanged( object sender, EventArgs e )
		{
			m_chkBorder.Enabled = m_chkCaption.Checked;
		}

		/// <summary>
		/// Setting this to a new value raises CheckStateChanged, which updates the border box's
		/// enabled state.
		/// </summary>
		public bool Border
		{
			get { return m_chkCaption.Checked; }
			set { m_chkCaption.Checked = value; }
		}

		public bool RoundedCorners
		{
			get { return m_chkBorder.Checked; }
			set { m_chkBorder.Checked = value; }
		}

		public System.Drawing.Font TextFont
		{
			get { return m_fontEditor.GetFont(); }
			set { m_fontEditor.SetFont( value ); }
		}

		public bool TextWrap
		{
			get { return m_fontEditor.Wrap; }
			set { m_fontEditor.Wrap = value; }
		}

		public bool EnableTextWrap
		{
			get { return m_fontEditor.EnableWrap; }
			set { m_fontEditor.EnableWrap = value; }
		}

		public bool FitToSize
		{
			get { return m_fontEditor.FitToSize; }
			set { m_fontEditor.FitToSize = value; }
		}

		public bool EnableFitToSize
		{
			get { return m_fontEditor.EnableFitToSize; }
			set { m_fontEditor.EnableFitToSize = value; }
		}
	}
}

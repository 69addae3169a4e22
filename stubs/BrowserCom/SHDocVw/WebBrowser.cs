// Stand-in for the IE browser control (SHDocVw.WebBrowser) that the report editor hosts in design
// mode so the user edits the page: a multiline text box holding the page's HTML source, which the
// user edits as plain text. Document gives the page's body as the MSHTML document did.
using System.Windows.Forms;

namespace SHDocVw
{
	public class WebBrowser : TextBox
	{
		private readonly mshtml.HTMLDocument document;

		public WebBrowser()
		{
			Multiline = true;
			AcceptsReturn = true;
			AcceptsTab = true;
			ScrollBars = ScrollBars.Vertical;
			HideSelection = false;
			document = new mshtml.HTMLDocument(this);
		}

		public mshtml.HTMLDocument Document
		{
			get { return document; }
		}
	}
}

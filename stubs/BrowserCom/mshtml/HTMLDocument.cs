// Stand-in for MSHTML's document object (mshtml.HTMLDocument) behind the IE browser control: the
// page is the text of the browser stand-in; Body is its <body> element.
using System.Windows.Forms;

namespace mshtml
{
	public class HTMLDocument
	{
		private readonly HTMLBody body;

		public HTMLDocument(Control page)
		{
			body = new HTMLBody(page);
		}

		public HTMLBody Body
		{
			get { return body; }
		}
	}
}

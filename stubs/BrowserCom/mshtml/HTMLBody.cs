// Stand-in for MSHTML's <body> element (mshtml.HTMLBody): its inner HTML is the page text between
// <body ...> and </body> (the whole text when the page has no body tags). As in the browser, an
// empty body reads as null, and HTML set into it keeps only what lies inside its own body tags.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace mshtml
{
	public class HTMLBody
	{
		private readonly Control page;

		public HTMLBody(Control page)
		{
			this.page = page;
		}

		public string InnerHtml
		{
			get
			{
				string text = page.Text;
				int start, end;
				if (FindBody(text, out start, out end))
					text = text.Substring(start, end - start);
				return text.Trim().Length == 0 ? null : text;
			}
			set
			{
				string html = value ?? "";
				int start, end;
				if (FindBody(html, out start, out end))
					html = html.Substring(start, end - start);
				string text = page.Text;
				page.Text = FindBody(text, out start, out end) ? text.Substring(0, start) + html + text.Substring(end) : html;
			}
		}

		public string InnerText
		{
			get { return InnerHtml == null ? null : WebUtility.HtmlDecode(Regex.Replace(InnerHtml, "<[^>]*>", "")); }
			set { InnerHtml = WebUtility.HtmlEncode(value ?? ""); }
		}

		private static bool FindBody(string text, out int start, out int end)
		{
			Match open = Regex.Match(text, "<body[^>]*>", RegexOptions.IgnoreCase);
			start = open.Index + open.Length;
			end = text.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
			return open.Success && end >= start;
		}
	}
}

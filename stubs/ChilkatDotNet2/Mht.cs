// Stand-in for the commercial component's MHT class (ChilkatDotNet2.Mht): turns an HTML page into a
// web archive (MHT, a multipart/related MIME message) and back, through the MimeKit package.
using System.IO;
using System.Text;
using MimeKit;

namespace ChilkatDotNet2
{
	public class Mht
	{
		/// <summary>
		/// The page becomes the root text/html part of a multipart/related message.
		/// </summary>
		public string HtmlToMHT(string htmlText)
		{
			TextPart page = new TextPart("html");
			page.SetText(Encoding.UTF8, htmlText);
			page.ContentTransferEncoding = ContentEncoding.QuotedPrintable;
			MultipartRelated related = new MultipartRelated();
			related.Root = page;
			MimeMessage message = new MimeMessage();
			message.Body = related;
			return message.ToString();
		}

		/// <summary>
		/// Returns the archive's HTML page, or null when it holds none.
		/// </summary>
		public string MHTToHtml(string mhtText)
		{
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(mhtText)))
			{
				return MimeMessage.Load(stream).HtmlBody;
			}
		}
	}
}

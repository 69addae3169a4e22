// Stand-in for the commercial component's MHT class as part 007 names it (Chilkat.Mht): unpacks a
// web archive (MHT) into a folder, through the MimeKit package. The component must be unlocked
// first; this stand-in knows no unlock code, so UnlockComponent accepts none.
using System.IO;
using MimeKit;

namespace Chilkat
{
	public class Mht
	{
		private bool unlocked;

		/// <summary>
		/// Always false: no unlock code is known to the stand-in.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			unlocked = false;
			return unlocked;
		}

		/// <summary>
		/// Writes the archive's HTML page as htmlFileName in htmlFolder and its other parts
		/// (images) under their file names in partsFolder; false while locked or when the archive
		/// holds no HTML page.
		/// </summary>
		public bool UnpackMHTString(string mhtText, string htmlFolder, string htmlFileName, string partsFolder)
		{
			if (!unlocked)
				return false;
			MimeMessage message;
			using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(mhtText)))
			{
				message = MimeMessage.Load(stream);
			}
			if (message.HtmlBody == null)
				return false;
			File.WriteAllText(Path.Combine(htmlFolder, htmlFileName), message.HtmlBody);
			foreach (MimePart part in message.BodyParts)
			{
				if (part.IsAttachment || part.FileName == null)
					continue;
				using (FileStream file = File.Create(Path.Combine(partsFolder, Path.GetFileName(part.FileName))))
					part.Content.DecodeTo(file);
			}
			return true;
		}
	}
}

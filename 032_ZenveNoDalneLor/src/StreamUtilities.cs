namespace ZenveNo.DalneLor
{
	using System.IO;

	internal class StreamUtilities
	{
		public static void CopyStream(Stream input, Stream output)
		{
			byte[] buffer = new byte[32768];
			int bytesRead;
			// simply write the contents of the input stream to the output stream till all of the data has been copied
			while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
			{
				output.Write(buffer, 0, bytesRead);
			}
		}
	}
}

using System.IO;

namespace tvxml
{
	class StreamHelper
	{
		/// <summary>
		/// Reads until count bytes arrive or the stream reports its end, so a short total means end
		/// of stream. Example: reads of 1000 and 3096 bytes fill a 4096-byte request.
		/// </summary>
		internal static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
		{
			int totalRead = 0;
			int bytesRead;
			do
			{
				bytesRead = stream.Read(buffer, offset + totalRead, count - totalRead);
				totalRead += bytesRead;
			}
			while (bytesRead != 0 && totalRead != count);
			return totalRead;
		}
	}
}

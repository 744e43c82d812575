using System.IO;

namespace alvodor
{
	/// <summary>
	/// Small utility methods
	/// </summary>
	internal class StreamUtil
	{
		/// <summary>
		/// Complete read
		/// </summary>
		internal static int ReadFully(Stream input, byte[] outputBuffer, int offset, int length)
		{
			int read = 0;
			int r = 0;
			do
			{
				// Loops because Read may return fewer bytes than asked, and a zero return ends it
				// early with a short count.
				r = input.Read(outputBuffer, offset + read, length - read);
				read += r;
			} while (r != 0 && read != length);
			return read;
		}

	}
}

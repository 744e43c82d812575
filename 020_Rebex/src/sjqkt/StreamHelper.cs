/*
 * Repeats Read calls until the requested count is filled or the stream ends.
 */
using System.IO;

namespace sjqkt
{
	/// <summary>
	/// Helper class for working with streams
	/// </summary>
	internal class StreamHelper
	{
		/// <summary>
		/// Reads from the stream until the specified number of bytes is read or the end of the stream is reached.
		/// </summary>
		/// <param name="stream">Input stream</param>
		/// <param name="buffer">The data buffer to store the read data. </param>
		/// <param name="offset">The read data is written from this position.</param>
		/// <param name="count">The maximum bytes to read.</param>
		/// <returns>Returns the number of bytes read into buffer.</returns>
		internal static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
		{
			int nBytesRead = 0, nCurrentRead = 0;
			do
			{
				// Each call asks only for the bytes still missing: for count 10, if the first Read
				// returns 6, the next one reads up to 4 bytes at offset+6.
				nCurrentRead = stream.Read(buffer, offset + nBytesRead, count - nBytesRead);
				nBytesRead += nCurrentRead;
			} while (nCurrentRead != 0 && nBytesRead != count);

			// The result is below count only when Read returned 0 first; a count of 0 still makes
			// one zero-length Read.
			return nBytesRead;
		}

	}
}

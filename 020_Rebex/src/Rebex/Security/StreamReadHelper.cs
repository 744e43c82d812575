using System.IO;

namespace Rebex.Security
{
	/// <summary>
	/// Helper class with static methods
	/// </summary>
	internal class StreamReadHelper
	{
		public StreamReadHelper()
		{

		}

		/// <summary>
		/// Read from stream data into buffer according to the size parameter
		/// </summary>
		/// <param name="stream">Stream from which we read bytes</param>
		/// <param name="buffer">Buffer into which we write bytes</param>
		/// <param name="offset">Start of writing to buffer</param>
		/// <param name="size">Size of data that we want to read</param>
		/// <returns>Number of bytes actually read</returns>
		internal static int ReadBlock(Stream stream, byte[] buffer, int offset, int size)
		{
			int readSize = 0;
			int realReadSize = 0;

			do
			{
				// Keeps reading because one Read can return fewer bytes than requested.
				realReadSize = stream.Read(buffer, offset + readSize, size - readSize);
				readSize += realReadSize;
				// Zero means end of stream; the total returned is then less than size.
				if (realReadSize == 0)
				{
					break;
				}
			}
			while (readSize != size);
			return readSize;
		}
	}
}

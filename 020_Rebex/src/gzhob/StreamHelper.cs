/*
 * Calls Read repeatedly until count bytes are filled or the stream returns zero, and returns the
 * number of bytes actually read.
 */
using System.IO;

namespace gzhob
{
	internal class StreamHelper
	{
		internal static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
		{
			int num = 0;
			int num3;
			do
			{
				num3 = stream.Read(buffer, offset + num, count - num);
				num += num3;
			}
			while (num3 != 0 && num != count);
			return num;
		}
	}
}

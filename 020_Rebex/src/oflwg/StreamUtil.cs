/*
 * Keeps reading until count bytes arrive or Read returns 0 at the end of the stream, then returns
 * the number of bytes read.
 */
namespace oflwg;

using System.IO;

internal class StreamUtil
{
	internal static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
	{
		int num = 0;
		int num2;
		do
		{
			num2 = stream.Read(buffer, offset + num, count - num);
			num += num2;
		}
		while (num2 != 0 && num != count);
		return num;
	}
}

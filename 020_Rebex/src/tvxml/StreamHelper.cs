using System.IO;

namespace tvxml
{
	class StreamHelper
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
}

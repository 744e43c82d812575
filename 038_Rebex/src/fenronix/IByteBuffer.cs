/*
 * Read access to a byte sequence, using a 64-bit length and a 64-bit index.
 */
using System.IO;

namespace fenronix
{
	internal interface IByteBuffer
	{
		byte[] ToArray();

		void WriteTo(Stream stream);

		byte GetByte(long index);

		long Length { get; }
	}
}

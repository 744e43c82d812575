/*
 * Read-only byte sequence indexed by 64-bit position, which can be copied out or written to a
 * stream.
 */
using System.IO;

namespace vpgeh
{
	internal interface IByteBuffer
	{
		byte[] ToArray();
		void WriteTo(Stream output);
		byte GetByte(long index);
		long Length { get; }
	}
}

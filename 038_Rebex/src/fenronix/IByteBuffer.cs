using System.IO;

namespace fenronix
{
	internal interface IByteBuffer
	{
		byte[] ToArray();

		void WriteTo(Stream p0);

		/// <summary>
		/// The index is a long, matching the long Length.
		/// </summary>
		byte GetByte(long p0);

		long Length { get; }
	}
}

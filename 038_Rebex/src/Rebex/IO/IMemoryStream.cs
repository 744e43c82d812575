/*
 * In-memory byte store that can be read by index, as an array, or copied out.
 */
using System.IO;

namespace Rebex.IO
{
	internal interface IMemoryStream
	{
		byte[] ToArray();
		void CopyStreamTo(Stream stream);
		byte GetByteAt(long index);
		long Capacity { get; }
	}
}

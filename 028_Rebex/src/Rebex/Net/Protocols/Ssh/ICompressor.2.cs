/*
 * Compresses a byte buffer, and decompresses a segment into an output buffer.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh
{
	internal interface ICompressor
	{
		ByteBuffer Compress(ByteBuffer input);

		void Decompress(ByteArraySegment input, ByteBuffer output);
	}
}

/*
 * Decompressor that is fed by SetInput with a flush mode and drained by Inflate.
 */
using Rebex.IO;

namespace Rebex.IO.Compression
{
	// Interface of decompression algorithm.
	internal interface IInflater
	{
		InflateFormat Format { get; }

		void SetInput(byte[] buffer, int offset, int count, ZlibFlush flush);

		int Inflate(byte[] buffer, int offset, int count);

		int GetRemainingInput();
	}
}

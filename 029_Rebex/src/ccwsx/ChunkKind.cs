/*
 * Byte-sized kind tag for a chunk; Message is the zero default.
 */
namespace ccwsx
{
	internal enum ChunkKind : byte
	{
		Message = 0,
		Abort = 1,
		ChunkAbort = 2,
	}
}

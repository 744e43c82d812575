/*
 * Chunked byte source exposing total length, pending data and an end state.
 */
using xaaom;

namespace xaaom
{
	internal interface IDataChunkSource
	{
		akyld<byte> ReadChunk();

		bool HasData { get; }

		long TotalLength { get; }

		bool IsEnd { get; }
	}
}

/*
 * Pull-style chunk reader that exposes its position, whether data remains and whether reading has
 * finished.
 */
using Rebex;

namespace tomjb;

internal interface IDataChunkSource
{
    mmucn<byte> ReadChunk();
    bool HasData { get; }
    long Position { get; }
    bool IsFinished { get; }
}

/*
 * Compresses an outgoing buffer and decompresses incoming data into a sink.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh
{
    internal interface ICompressor
    {
        DataBuffer Compress(DataBuffer data);
        void Decompress(DataSink output, DataBuffer data);
    }
}

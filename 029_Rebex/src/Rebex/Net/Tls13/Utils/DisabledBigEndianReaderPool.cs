/*
 * Non-pooling IBigEndianReaderPool: each Rent wraps the buffer in a new PacketStream, and Release
 * and Dispose do nothing.
 */
using Rebex.IO;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Utils
{
    internal class DisabledBigEndianReaderPool : IBigEndianReaderPool
    {
        public void Release(IBigEndianDataReader bigEndianDataReader)
        {
        }

        public IBigEndianDataReader Rent(in ArrayView<byte> buffer)
        {
            return new PacketStream(buffer);
        }

        public void Dispose()
        {
        }
    }
}

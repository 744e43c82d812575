/*
 * Byte buffer with long length and index, copyable to an array or a stream.
 */
using System.IO;

namespace gejbz
{
    internal interface IByteBuffer
    {
        byte[] ToArray();

        void WriteTo(Stream output);

        byte GetByte(long index);

        long Length { get; }
    }
}

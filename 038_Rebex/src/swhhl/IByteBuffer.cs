/*
 * Byte container that can be read whole, byte by byte at a position within Length, or written to a
 * stream.
 */
namespace swhhl {
    using System.IO;

    internal interface IByteBuffer {
        byte[] ToArray();
        void WriteTo(System.IO.Stream output);
        byte GetByte(long position);
        long Length {
            get;
        }

    }
}

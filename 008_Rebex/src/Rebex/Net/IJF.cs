/*
 * Pairs a stream with a fixed byte-order flag, plus a mutable Offset that starts at -1 and a Last
 * flag.
 */
using System.IO;

namespace Rebex.Net
{
    internal class IJF
    {
        public readonly Stream Stream;
        public readonly bool IsLittleEndian;

        public int Offset;

        public bool Last;

        public IJF(Stream stream, bool isLittleEndian)
        {
            Stream = stream;
            IsLittleEndian = isLittleEndian;
            Offset = -1;
        }
    }
}

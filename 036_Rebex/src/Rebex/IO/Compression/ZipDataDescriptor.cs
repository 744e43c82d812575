/*
 * Carries the values of a ZIP data descriptor record: CRC, expected data length, the expected
 * start of the data stream, and whether the Zip64 form applies. Every field is readonly, so its
 * value is fixed once a constructor returns. Apply takes an FPH header.
 */
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
    internal class ZipDataDescriptor
    {
        /// <summary>
        /// <b>PK\7\8</b> signature.
        /// </summary>
        public const uint Signature = 0x08074b50;

        public readonly int Size;
        public readonly bool Zip64;
        public readonly uint Crc;
        /// <summary>
        /// Both positions are long, so values above uint.MaxValue (4,294,967,295) fit.
        /// </summary>
        public readonly long ExpectedLength;
        public readonly long ExpectedStreamStart;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZipDataDescriptor()
        {
        }

        /// <summary>
        /// Copies the four arguments into the readonly fields unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZipDataDescriptor(bool zip64, uint crc, long expectedLength, long expectedStreamStart)
        {
            Zip64 = zip64;
            Crc = crc;
            ExpectedLength = expectedLength;
            ExpectedStreamStart = expectedStreamStart;
        }

        /// <summary>
        /// Data descriptor for ZIP archive entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZipDataDescriptor(FPH header, bool zip64, long headerStart, long omittedDataLength)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Apply(FPH header)
        {
        }
    }
}

/*
 * Exposes the values that ZIP entry headers share: a standard-size flag, packed file time, CRC-32,
 * attributes, version and the text encoding of names; ZipLocalHeader implements it.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace Rebex.IO.Compression
{
        internal interface IZipHeader
        {
                bool IsStandardSize { [MethodImpl(MethodImplOptions.NoInlining)] get; }
                uint FileTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
                uint Crc32 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
                uint Attributes { [MethodImpl(MethodImplOptions.NoInlining)] get; }
                ushort Version { [MethodImpl(MethodImplOptions.NoInlining)] get; }
                Encoding Encoding { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        }
}

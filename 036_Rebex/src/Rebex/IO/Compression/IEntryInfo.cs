/*
 * Read-only view of an entry's checksum, sizes, flag bits and name encoding; sizes are 32-bit
 * unsigned.
 */
using System.Text;

namespace Rebex.IO.Compression
{
    internal interface IEntryInfo
    {
        bool HasDataDescriptor { get; }
        uint Crc32 { get; }
        uint CompressedLength { get; }
        uint Length { get; }
        ushort GeneralFlags { get; }
        Encoding NameEncoding { get; }
    }
}

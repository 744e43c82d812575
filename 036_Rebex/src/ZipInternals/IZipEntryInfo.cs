/*
 * Exposes a ZIP entry's read-only header values: encryption state, checksum, both sizes, flag bits
 * and text encoding.
 */
using System;
using System.Text;

namespace ZipInternals
{
    internal interface IZipEntryInfo
    {
        bool IsEncrypted { get; }
        uint Crc32 { get; }
        uint CompressedSize { get; }
        uint UncompressedSize { get; }
        /// <summary>
        /// Raw flag bits, the same ushort width as ZipEntryFlags.
        /// </summary>
        ushort Flags { get; }
        Encoding Encoding { get; }
    }
}

/*
 * Declares ZIP flag sets, entry kinds, modes and version codes, and a read-only header contract
 * giving an entry's checksum, 32-bit sizes, compression method and name encoding.
 */
using System;
using System.Text;
namespace ZipFormat
{
    [Flags]
    internal enum ZipFeatures : int
    {
        Basic = 1,
        Extended = 2,
        /// <summary>
        /// Equals Basic | Extended; Standard (7) adds bit 4 and All (15) adds bit 8, neither of
        /// which is named.
        /// </summary>
        BasicAndExtended = 3,
        Standard = 7,
        All = 15,
        /// <summary>
        /// Lies outside All, so All includes neither LargeFiles nor StrongEncryption.
        /// </summary>
        LargeFiles = 256,
        StrongEncryption = 16384,
    }
    internal interface IZipEntryHeader
    {
        bool IsZip64 { get; }
        uint Checksum { get; }
        uint CompressedSize { get; }
        uint UncompressedSize { get; }
        ushort CompressionMethod { get; }
        Encoding NameEncoding { get; }
    }

    [Flags]
    internal enum ZipGeneralFlags : ushort
    {
        Encrypted = 1,
        CompressionOption1 = 2,
        CompressionOption2 = 4,
        DataDescriptor = 8,
        EnhancedDeflate = 16,
        PatchedData = 32,
        StrongEncryption = 64,
        /// <summary>
        /// Each member is a single bit, so flags combine within one ushort.
        /// </summary>
        Utf8Encoding = 2048,
        MaskedLocalHeader = 8192,
    }
    internal enum ZipEntryKind : int
    {
        File = 0,
        Directory = 1,
        VolumeLabel = 2,
    }
    [Flags]
    internal enum ZipEntryOptions : int
    {
        First = 1,
        Second = 2,
        Third = 4,
        Fourth = 8,
    }
    internal enum ZipMode : int
    {
        None = 0,
        Read = 1,
        Write = 2,
    }
    internal enum ZipVersion : ushort
    {
        Default = 10,
        VolumeLabel = 11,
        /// <summary>
        /// Shares 20 with Directory, as Zip64 shares 45 with Zip64Extensions, so a name lookup for
        /// such a value may return either member.
        /// </summary>
        Deflate = 20,
        Directory = 20,
        Deflate64 = 21,
        Implode = 25,
        PatchData = 27,
        Zip64 = 45,
        CentralDirectoryEncryption = 62,
        Zip64Extensions = 45,
    }
}

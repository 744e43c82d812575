/*
 * Represents one local file header of a ZIP entry, tied to the DFH entry given at construction. It
 * stores the name with its extra-field length, flags, compression method, packed file time, CRC
 * and lengths. It answers the IZipHeader queries from those members: the packed time set by
 * SetFileTime is returned as FileTime, and the text encoding comes from the DFH entry.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex.IO.Compression.Streams;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Represents a file header from ZIP archive.
    /// </summary>
    internal class ZipLocalHeader : IZipHeader
    {
        /// <summary>
        /// <b>PK\3\4</b> signature used in all file headers.
        /// </summary>
        public const uint Signature = 0x04034b50;

        /// <summary>
        /// Size of file header in bytes.
        /// </summary>
        public const uint Size = 30;

        private ZipVersion _versionNeeded;
        private ZipFlags _flags;

        private CompressionMethod _method;

        private uint _fileTime;
        private uint _crc;

        /// <summary>
        /// Both lengths are long, so values above uint.MaxValue (4,294,967,295) fit.
        /// </summary>
        private long _compressedLength;
        private long _length;

        /// <summary>
        /// ushort limits each extra-field length to 65535 bytes.
        /// </summary>
        private ushort _extraLength;
        private ushort _localExtraLength;

        private string _name;

        private byte[] _buffer;

        private SFH _file;
        private ZipDataDescriptor _descriptor;
        private DFH _entry;

        private long _dataLength;
        private uint _checksum;

        private bool _zip64;

        /// <summary>
        /// Public mutable field, unlike the read-only properties below; any holder of the header
        /// can change it.
        /// </summary>
        public long Position;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZipLocalHeader(DFH entry)
        {
            // The method stays NotSet until something assigns one; _entry supplies the Encoding.
            _method = CompressionMethod.NotSet;
            _entry = entry;
        }

        public long HeaderPosition { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long DataPosition { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public uint Checksum { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long DataStart { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public uint FileAttributes { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long CompressedLength { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long CreationTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long LastAccessTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long LastWriteTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long DataEnd { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long TotalLength { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public long ExtraLength { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public bool IsDirectory { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public bool IsEncrypted { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        private bool HasFullHeader { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        private uint AttributesValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        private uint CrcValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public ushort Version { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Never returns null: an unset or null name reads as an empty string.
        /// </summary>
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return _name ?? string.Empty; } }
        public ZipFlags Flags { [MethodImpl(MethodImplOptions.NoInlining)] get { return _flags; } }

        /// <summary>
        /// Takes the encoding from the entry's IZipHeader view; a null entry makes this getter
        /// throw NullReferenceException.
        /// </summary>
        public Encoding Encoding { [MethodImpl(MethodImplOptions.NoInlining)] get { return ((IZipHeader)_entry).Encoding; } }

        /// <summary>
        /// Sets the name and the extra-field length in one call; a null value later reads back as
        /// an empty Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetName(string value, ushort extraLength)
        {
            _name = value;
            _extraLength = extraLength;
        }

        private byte[] Buffer { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The packed fileTime stored here is the value IZipHeader.FileTime returns unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFileTime(DateTime value, uint fileTime)
        {
            _fileTime = fileTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCreationTime(DateTime? value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLastAccessTime(DateTime? value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLength(long value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDriveRoot(bool isDriveRoot)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateVersion()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSizes()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnsureHeader()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Read(long omittedDataLength, long omittedLocalExtraLength)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadName()
        {
        }

        /// <summary>
        /// Explicit IZipHeader members are reachable only through an IZipHeader reference and
        /// forward to this class's own fields and properties.
        /// </summary>
        bool IZipHeader.IsStandardSize { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        uint IZipHeader.FileTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _fileTime; } }

        /// <summary>
        /// Exposes the private CrcValue under the interface name Crc32.
        /// </summary>
        uint IZipHeader.Crc32 { [MethodImpl(MethodImplOptions.NoInlining)] get { return CrcValue; } }

        uint IZipHeader.Attributes { [MethodImpl(MethodImplOptions.NoInlining)] get { return AttributesValue; } }

        /// <summary>
        /// Forwards to the public Version property, so both views report the same number.
        /// </summary>
        ushort IZipHeader.Version { [MethodImpl(MethodImplOptions.NoInlining)] get { return Version; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(SFH file)
        {
        }
    }
}

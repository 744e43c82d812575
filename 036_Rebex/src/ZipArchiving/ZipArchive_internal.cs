/*
 * Declares internal types shared by the archive code. IZipEntryInfo is the header view of 32-bit
 * sizes, offset and disk number, which LocalFileHeader implements. GeneralFlags gives the ZIP
 * general-purpose bit flags, VersionNeeded the version numbers, and IStreamCodec and
 * IProgressReporter are the codec and progress contracts. The remaining enums hold opaque numbered
 * values.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security;

using Rebex.IO.Compression;

namespace ZipArchiving {
    /// <summary>
    /// The 32-bit sizes hold the 0xFFFFFFFF marker when the real value sits in a Zip64 extra field.
    /// </summary>
    internal interface IZipEntryInfo {
        // central header
        Boolean IsZip64 { get; }
        UInt32 CompressedSize32 { get; }
        UInt32 UncompressedSize32 { get; }
        UInt32 LocalHeaderOffset { get; }
        UInt16 DiskNumber { get; }
    }

    internal enum Level {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    internal enum Platform {
        Value0 = 0,
        Value1 = 1,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value15 = 15,
    }
    internal enum Switch {
        Off = 0,
        On = 1
    }
    internal enum Method : byte {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19
    }
    internal enum Outcome {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2
    }
    /// <summary>
    /// Version20Alt and Version45Alt share values with Version20 and Version45, so a header value
    /// of 20 or 45 equals both names.
    /// </summary>
    internal enum VersionNeeded : ushort {
        Version10 = 10,
        Version11 = 11,
        Version20 = 20,
        Version20Alt = 20,
        Version21 = 21,
        Version25 = 25,
        Version27 = 27,
        Version45 = 45,
        Version62 = 62,
        Version45Alt = 45
    }

    // this is the general purpose flags specification
    [Flags]
    internal enum GeneralFlags : ushort {
        Encrypted = 0x0001,

        CompressionOption1 = 0x0002,
        CompressionOption2 = 0x0004,
        /// <summary>
        /// When set, LocalFileHeader writes zero CRC and sizes and puts the real values in a data
        /// descriptor after the data.
        /// </summary>
        DataDescriptor = 0x0008,
        EnhancedDeflate = 0x0010,
        CompressedPatchedData = 0x0020,
        StrongEncryption = 0x0040,

        // utf8 encoding used explicitly
        Utf8Names = 0x0800,

        CentralDirectoryEncrypted = 0x2000
    }

    internal enum Stage {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2
    }

    internal interface IStreamCodec {
        // property
        StreamKind Kind { get; }

        // methods
        void Transform(Byte[] buffer, Int32 offset, Int32 count, TransformOptions options);
        Int32 Read(Byte[] buffer, Int32 offset, Int32 count);

        Int32 Finish();
    }
    [Flags]
    internal enum Access {
        Value1 = 0x01,
        Value2 = 0x02,
        Value4 = 0x04,
        Value8 = 0x08
    }

    internal interface IProgressReporter<T> where T : EventArgs {
        void ReportProgress(T args, Int64 value);
    }
    internal enum StreamKind {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3
    }
    [Flags]
    internal enum TransformOptions {
        None = 0x000,
        Value1 = 0x001,
        /// <summary>
        /// Combines the Value1 bit with 0x002, giving 0x003.
        /// </summary>
        Value3 = (Value1 | 0x002)
    }
}

/*
 * Declares enums and small interfaces used across the ZIP code: item and general-purpose bit
 * flags, host systems, encryption kinds and algorithm ids, version-needed values, archive modes,
 * operation states, progress reporting and entry header fields.
 */
namespace anqtx {
  using System;
  using System.IO;
  using System.Text;
  [Flags()]
  internal enum ItemFeatures : int {
    /// <summary>
    /// Powers of two, so members combine by bitwise OR.
    /// </summary>
    Feature1 = 1,
    Feature2 = 2,
    Feature3 = 4,
    Feature4 = 8,
  }
  internal enum OperationKind : int {
    None = 0,
    Read = 1,
    Write = 2,
  }
  internal enum HostSystem : byte {
    MsDos = 0,
    Amiga = 1,
    OpenVms = 2,
    Unix = 3,
    VmCms = 4,
    AtariSt = 5,
    Os2Hpfs = 6,
    Macintosh = 7,
    ZSystem = 8,
    CpM = 9,
    WindowsNtfs = 10,
    Mvs = 11,
    Vse = 12,
    AcornRisc = 13,
    Vfat = 14,
    AlternateMvs = 15,
    BeOs = 16,
    Tandem = 17,
    Os400 = 18,
    OsX = 19
  }
  internal enum EncryptionKind : int {
    None = 0,
    Traditional = 1,
    Aes = 2,
  }
  [Flags()]
  internal enum ExtraFlags : int {
    Flag1 = 1,
    Flag2 = 2,
    /// <summary>
    /// Composite members: Flags1To2 is 3, Flags1To3 is 7 and Flags1To4 is 15, the lowest two, three
    /// or four bits together.
    /// </summary>
    Flags1To2 = 3,
    Flags1To3 = 7,
    Flags1To4 = 15,
    Flag9 = 256,
    Flag15 = 16384,
  }
  internal enum VersionNeeded : ushort {
    /// <summary>
    /// Directory and Deflate share 20, and MaxSupported equals Zip64 at 45, so turning such a value
    /// into text yields only one of the shared names. CentralDirectoryEncryption (62) lies above
    /// MaxSupported.
    /// </summary>
    Default = 10,
    VolumeLabel = 11,
    Directory = 20,
    Deflate = 20,
    Deflate64 = 21,
    Implode = 25,
    PatchDataSet = 27,
    Zip64 = 45,
    CentralDirectoryEncryption = 62,
    MaxSupported = 45,
  }
  internal enum PendingState : int {
    Idle = 0,
    Pending = 1,
    Completed = 2,
  }
  internal enum EncryptionAlgorithmId : int {
    Des = 0x6601,
    Rc2Old = 0x6602,
    TripleDes168 = 0x6603,
    TripleDes112 = 0x6609,
    Aes128 = 0x660e,
    Aes192 = 0x660f,
    Aes256 = 0x6610,
    Rc2 = 0x6702,
    Blowfish = 0x6720,
    Twofish = 0x6721,
    Rc4 = 0x6801
  }
  internal interface IProgressHandler<T0> {
    void ReportProgress(T0 item, long bytesProcessed);
  }
  internal interface IZipEntryInfo {
    bool IsEncrypted { get; }
    uint Crc32 { get; }
    uint CompressedSize { get; }
    uint UncompressedSize { get; }
    ushort Flags { get; }
    Encoding Encoding { get; }
  }
  internal enum ArchiveMode : int {
    Read = 0,
    Write = 1,
    Update = 2,
    /// <summary>
    /// Temporary is a single high bit clear of the values 0 to 2, so it can be OR-ed onto a mode;
    /// Write | Temporary is 0x8001.
    /// </summary>
    Temporary = 0x8000,
  }
  [Flags()]
  internal enum GeneralPurposeFlags : ushort {
    Encrypted = 0x0001,
    CompressionOption1 = 0x0002,
    CompressionOption2 = 0x0004,
    DataDescriptor = 0x0008,
    EnhancedDeflation = 0x0010,
    PatchedData = 0x0020,
    StrongEncryption = 0x0040,
    /// <summary>
    /// Bit 11 of the 16-bit flag word; MaskedHeaderValues is bit 13.
    /// </summary>
    Utf8Encoding = 0x0800,
    MaskedHeaderValues = 0x2000
  }
}

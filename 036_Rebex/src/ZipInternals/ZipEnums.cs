/*
 * Declares enumerations for ZIP entry header option bits, timestamps, processing options, numbered
 * steps and archive access mode.
 */
using System;
namespace ZipInternals
{
    internal enum ZipStep : byte
    {
        Step0,
        Step1,
        Step2,
        Step3,
        Step4,
        Step5,
        Step6,
        Step7,
        Step8,
        Step9,
        Step10,
        Step11,
        Step12,
        Step13,
        Step14,
        Step15,
        Step16,
        Step17,
        Step18,
        Step19
    }
    /// <summary>
    /// Each member is one bit of a 16-bit field, so members combine with |; for example Encrypted |
    /// DataDescriptor is 9, and Utf8Encoding is bit 11.
    /// </summary>
    [Flags]
    internal enum GeneralPurposeFlags : ushort
    {
        Encrypted = 1,
        CompressionOption1 = 2,
        CompressionOption2 = 4,
        DataDescriptor = 8,
        EnhancedDeflating = 0x10,
        PatchedData = 0x20,
        StrongEncryption = 0x40,
        Utf8Encoding = 0x800,
        EncryptedCentralDirectory = 0x2000
    }
    [Flags]
    internal enum TimestampFlags
    {
        ModificationTime = 1,
        AccessTime = 2,
        CreationTime = 4,
        Reserved = 8
    }
    [Flags]
    internal enum ProcessingOptions
    {
        Basic = 1,
        Extended = 2,
        BasicAndExtended = 3,
        /// <summary>
        /// Standard (7) adds bit 4 to BasicAndExtended, and All (0xF) adds bit 8; neither bit has a
        /// member of its own.
        /// </summary>
        Standard = 7,
        All = 0xF,
        Verbose = 0x100,
        Directory = 0x4000
    }
    /// <summary>
    /// None is zero, so it is the default for an unset field of this type.
    /// </summary>
    internal enum ArchiveAccess
    {
        None,
        Read,
        Write
    }
}

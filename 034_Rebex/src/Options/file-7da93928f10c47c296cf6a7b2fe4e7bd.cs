/*
 * Declares option enums: error codes 1 to 20, bit flags for protocol options, alert codes 1 to 26,
 * and two short ordered scales. Only ProtocolFlags is marked [Flags], so only its members are
 * meant to be combined with bitwise operators. ErrorCode, ProtocolFlags and AlertCode have no zero
 * member, so a default value of these types matches no named member.
 */
namespace Options
{
    using System;

    internal enum ErrorCode
    {
        UnexpectedEnd = 1,
        InvalidHeader = 2,
        InvalidBlock = 3,
        InvalidDistance = 4,
        InvalidLength = 5,
        InvalidChecksum = 6,
        UnsupportedMethod = 7,
        UnsupportedWindow = 8,
        InvalidDictionary = 9,
        InvalidCode = 10,
        InvalidTable = 11,
        TooManyCodes = 12,
        InvalidBitLength = 13,
        MissingEndOfBlock = 14,
        OutputOverflow = 15,
        /// <summary>
        /// From 16 on the values are written in hexadecimal, but the numbering runs on without a
        /// gap up to 20.
        /// </summary>
        InputOverflow = 0x10,
        StreamCorrupt = 0x11,
        InternalFault = 0x12,
        Truncated = 0x13,
        Cancelled = 20
    }

    [Flags]
    internal enum ProtocolFlags
    {
        Compressed = 1,
        Encrypted = 2,
        Signed = 4,
        Authenticated = 8,
        Versioned = 0x10,
        Extended = 0x20,
        Padded = 0x40,
        Chunked = 0x80,
        Tagged = 0x100,
        Indexed = 0x200,
        /// <summary>
        /// 0x8000 is bit 15, well above the highest single flag 0x200, so it overlaps no other
        /// member.
        /// </summary>
        Reserved = 0x8000,
        /// <summary>
        /// The members from here on are combinations of the single-bit values above. For example,
        /// 0x61 is 0x40 | 0x20 | 0x01.
        /// </summary>
        CompressedSigned = 0x21,
        CompressedTagged = 0x41,
        CompressedExtended = 0x61,
        CompressedVersioned = 0xc1,
        EncryptedPadded = 0x1c
    }

    internal enum AlertCode
    {
        CloseNotify = 1,
        UnexpectedMessage = 2,
        BadRecordMac = 3,
        DecryptionFailed = 4,
        RecordOverflow = 5,
        DecompressionFailure = 6,
        HandshakeFailure = 7,
        NoCertificate = 8,
        BadCertificate = 9,
        UnsupportedCertificate = 10,
        CertificateRevoked = 11,
        CertificateExpired = 12,
        CertificateUnknown = 13,
        IllegalParameter = 14,
        UnknownCa = 15,
        AccessDenied = 0x10,
        DecodeError = 0x11,
        DecryptError = 0x12,
        ExportRestriction = 0x13,
        /// <summary>
        /// Here the numbering goes back to decimal for 20 and then to hexadecimal again, with no
        /// gap up to 0x1a (26).
        /// </summary>
        ProtocolVersion = 20,
        InsufficientSecurity = 0x15,
        InternalError = 0x16,
        UserCanceled = 0x17,
        NoRenegotiation = 0x18,
        UnsupportedExtension = 0x19,
        UnrecognizedName = 0x1a
    }

    internal enum Level
    {
        /// <summary>
        /// Low is 0, so a Level that is never assigned reads as Low.
        /// </summary>
        Low,
        Medium,
        High
    }

    internal enum Stage
    {
        /// <summary>
        /// Initial is 0, so a Stage that is never assigned reads as Initial.
        /// </summary>
        Initial,
        Reading,
        Processing,
        Complete
    }
}

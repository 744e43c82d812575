using System;


namespace ZipInternals
{
    /// <summary>
    /// ZIP local header Flag enumeration.
    /// </summary>
    [Flags]
    internal enum ZipEntryFlags : ushort
    {
        /// <summary>
        /// Data are encrypted.
        /// </summary>
        Encrypted = 0x0001,

        /// <summary>
        /// Unused flag.
        /// </summary>
        Flag2 = 0x0002,

        /// <summary>
        /// Unused flag.
        /// </summary>
        Flag4 = 0x0004,

        /// <summary>
        /// Unused flag.
        /// </summary>
        Flag8 = 0x0008,

        /// <summary>
        /// Enhanced Deflating Mode used.
        /// </summary>
        EnhancedDeflate = 0x0010,

        /// <summary>
        /// Unused flag.
        /// </summary>
        Flag32 = 0x0020,

        /// <summary>
        /// Deflate64 used. 
        /// </summary>
        Deflate64 = 0x0040,

        /// <summary>
        /// Strong encryption supported (indicates RC2 reversed on decryption) or PKWARE Compression used.
        /// </summary>
        StrongEncryption = 0x0800,

        /// <summary>
        /// Central dictionary used.
        /// </summary>
        CentralDictionary = 0x2000,

    }
}

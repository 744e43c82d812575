using System;


namespace ZipInternals
{
    /// <summary>
    /// ZIP version enumuration.
    /// </summary>
    internal enum ZipVersion : ushort
    {
        /// <summary>
        /// 1.0: Default.
        /// </summary>
        Default = 10,
        /// <summary>
        /// 1.1: Directories.
        /// </summary>
        Directories = 11,

        /// <summary>
        /// 2.0: Deflate (Normal) and SuperFast.
        /// </summary>
        Deflate = 20,
        /// <summary>
        /// 2.0: File streams (no seeking).
        /// </summary>
        FileStreams = 20,

        /// <summary>
        /// 2.1: File streams with file modification and re-opening of existing archive.
        /// </summary>
        FileStreamsModify = 21,

        /// <summary>
        /// 2.5: Deflate64.
        /// </summary>
        Deflate64 = 25,
        /// <summary>
        /// 2.7: AES encryption.
        /// </summary>
        Aes = 27,

        /// <summary>
        /// 4.5: ZIP64 support.
        /// </summary>
        Zip64 = 45,
        /// <summary>
        /// 6.2.
        /// </summary>
        Version62 = 62,

        /// <summary>
        /// Version needed.
        /// </summary>
        Needed = 45,
    }
}

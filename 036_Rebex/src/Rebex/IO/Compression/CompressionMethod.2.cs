namespace Rebex.IO.Compression
{
    /// <summary>
    /// Values are the method codes stored in archive headers, so they must not be renumbered; the
    /// byte type limits codes to 0-255.
    /// </summary>
    internal enum CompressionMethod : byte
    {
        Stored = 0, /*<remarks>Stored (no compression).</remarks>*/
        Shrunk = 1, /*<remarks>Shrunken.</remarks>*/
        ReducedFactor1 = 2, /*<remarks>Reduced using compression factor 1.</remarks>*/
        ReducedFactor2 = 3, /*<remarks>Reduced using compression factor 2.</remarks>*/
        ReducedFactor3 = 4, /*<remarks>Reduced using compression factor 3.</remarks>*/
        ReducedFactor4 = 5, /*<remarks>Reduced using compression factor 4.</remarks>*/
        Imploded = 6, /*<remarks>Imploded.</remarks>*/
        Tokenized = 7, /*<remarks>Reserved for Tokenizing compression algorithm.</remarks>*/
        Deflated = 8, /*<remarks>Deflated.</remarks>*/
        Deflate64 = 9, /*<remarks>Reserved for Enhanced Deflating using Deflate64(tm).</remarks>*/
        PkwareImploded = 10, /*<remarks>PKWARE Data Compression Library Imploding (old IBM TERSE).</remarks>*/
        /// <summary>
        /// Reserved codes keep the numbering contiguous so a read code maps to a named member
        /// rather than an undefined value.
        /// </summary>
        Reserved11 = 11, /*<remarks>Reserved by PKWARE.</remarks>*/
        BZip2 = 12, /*<remarks>BZIP2 algorithm.</remarks>*/
        Reserved13 = 13, /*<remarks>Reserved by PKWARE.</remarks>*/
        Lzma = 14, /*<remarks>LZMA algorithm.</remarks>*/
        Reserved15 = 15, /*<remarks>Reserved by PKWARE.</remarks>*/
        Reserved16 = 16, /*<remarks>Reserved by PKWARE.</remarks>*/
        Reserved17 = 17, /*<remarks>Reserved by PKWARE.</remarks>*/
        IbmTerse = 18, /*<remarks>IBM TERSE.</remarks>*/
        IbmLz77z = 19, /*<remarks>IBM LZ77z.</remarks>*/
    }
}

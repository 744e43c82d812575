namespace ZipInternals
{
    /// <summary>
    /// ZIP compression method.
    /// </summary>
    internal enum CompressionMethod : int
    {
        /// <summary>
        /// No compression.
        /// </summary>
        Stored = 0,

        /// <summary>
        /// Deflate and SuperFast compression method.
        /// </summary>
        Deflate = 1,

        /// <summary>
        /// Deflate64 compression method.
        /// </summary>
        Deflate64 = 2,

        /// <summary>
        /// Other compression method.
        /// </summary>
        Other = 32768,
    }
}

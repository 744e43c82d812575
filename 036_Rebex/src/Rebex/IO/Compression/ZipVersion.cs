namespace Rebex.IO.Compression
{
        /// <summary>
        /// ZIP specification version that may be necessary to extract the file with each of the supported compression methods.
        /// </summary>
        internal enum ZipVersion : ushort
        {
                Stored = 10,
                Version11 = 11,
                /// <summary>
                /// Default and Deflate share 20 and Zip64 and Extended share 45; Deflate64 is 21 by
                /// implicit increment.
                /// </summary>
                Default = 20,
                Deflate = 20,
                Deflate64,
                Version25 = 25,
                Version27 = 27,
                /// <summary>
                /// Zip64 extensions.
                /// </summary>
                Zip64 = 45,
                Version62 = 62,
                Extended = 45
        }
}

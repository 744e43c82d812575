using System;

namespace Rebex.IO.Compression
{
        /// <summary>
        /// Flag values in which Exact (3) and ExactWithTimeout (5) both contain the Partial bit
        /// (1).
        /// </summary>
        [Flags]
        internal enum ReadMode
        {
                None = 0,
                Partial,
                Exact = 3,
                ExactWithTimeout = 5
        }
}

using System;

namespace Rebex.IO.Compression
{
        /// <summary>
        /// Bit flags for item attributes; each is a power of two, so Hidden|ReadOnly is 3.
        /// </summary>
        [Flags]
        internal enum ItemFlags
        {
                Hidden = 1,
                ReadOnly = 2,
                System = 4,
                DriveRoot = 8
        }
}

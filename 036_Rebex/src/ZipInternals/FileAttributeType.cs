using System;
using System.Security.Permissions;

namespace ZipInternals
{
    /// <summary>
    /// Type of attributes contained within the FileAttribute architecture.
    /// </summary>
    [Flags]
    internal enum FileAttributeType : int
    {
        /// <summary>
        /// Flag indicating that file is read-only.
        /// </summary>
        ReadOnly = 0x1,

        /// <summary>
        /// Flag indicating that file is hidden and not displayed in normal file listings.
        /// </summary>
        Hidden = 0x2,

        /// <summary>
        /// Flag indicating that file is marked as system file.
        /// </summary>
        System = 0x4,

        /// <summary>
        /// Flag indicating that file is marked as archive file.
        /// </summary>
        Archive = 0x8,

        /// <summary>
        /// Flag indicating that file is non-compressible.
        /// </summary>
        NonCompressible = 0x10,

        /// <summary>
        /// Translation flag - divides the flags into DOS and UNIX parts.
        /// </summary>
        Translation = 0x0100,

        /// <summary>
        /// Flag indicating that user should be warned before extracting this file.
        /// </summary>
        Warn = 0x4000,
    }

}

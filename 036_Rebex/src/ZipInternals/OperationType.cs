using System;

using System.Security.Permissions;
namespace ZipInternals
{
    /// <summary>
    /// Operation type enumerator.
    /// </summary>
    [Flags]
    internal enum OperationType
    {
        /// <summary>
        /// Unspecified operation.
        /// </summary>
        Unspecified = 0x1,
        /// <summary>
        /// Reading operation.
        /// </summary>
        Read = 0x2,
        /// <summary>
        /// Writing operation.
        /// </summary>
        Write = 0x4,
        /// <summary>
        /// Reading and writing operation.
        /// </summary>
        ReadWrite = 0x8
    }

}

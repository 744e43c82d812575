using System;

namespace qqlck
{
    /// <summary>
    /// Specifies how the data be shared with another applications.
    /// </summary>
    [Flags]
    internal enum ShareMode
    {
        /// <summary>
        /// No sharing.
        /// </summary>
        None = 0x00000000,

        /// <summary>
        /// Allows others to read the data.
        /// </summary>
        Read = 0x00000001,
    }
}

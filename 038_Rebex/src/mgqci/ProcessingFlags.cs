/*
 * Flags enum holding only None (0) and Enabled (bit 0).
 */
using System;

namespace mgqci
{
    [Flags]
    internal enum ProcessingFlags
    {
        None = 0,
        Enabled = 1,
    }
}

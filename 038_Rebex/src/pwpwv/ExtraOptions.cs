/*
 * Defines a bit-flag option set in which zero means no options are enabled.
 */
using System;


namespace pwpwv
{
    [Flags]
    internal enum ExtraOptions : int
    {
        None = 0,
        Enabled = 1 << 0, // 1

    }
}

/*
 * Flags enum with one usable bit, Enabled, and None as zero.
 */
namespace swhhl {
    using System;

    [Flags]
    internal enum ToggleFlags {
        None = 0,

        Enabled = 1,
    }

}

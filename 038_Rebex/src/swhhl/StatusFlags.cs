/*
 * Four single-bit flags plus None; all four together equal 15.
 */
namespace swhhl {
    using System;

    [Flags]
    internal enum StatusFlags {
        None = 0x0000,
        Bit0 = 0x0001,
        Bit1 = 0x0002,
        Bit2 = 0x0004,
        Bit3 = 0x0008,
    }
}

/*
 * Single-bit capability flags that can be OR-combined, plus a preset Default.
 */
namespace swhhl {
    using System;

    [Flags]
    internal enum CapabilityFlags {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,

        /// <summary>
        /// Adds up to 111 (1+2+4+8+32+64), so it holds every declared bit except Bit4 (16).
        /// </summary>
        Default = (Bit0 | Bit1 | Bit2 | Bit3 | Bit5 | Bit6),
    }
}

/*
 * Flag bits for kinds of items, with groups formed by OR-ing them; several groups share Bit0.
 */
using System;

namespace gsusi {

    /// <summary>
    /// For internal use only.
    /// </summary>
    [Flags]
    internal enum ItemKinds {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit15 = 32*1024,
        // by categories
        GroupA = Bit0 | Bit5,
        GroupB = Bit0 | Bit6,
        /// <summary>
        /// Equals Bit0, Bit5 and Bit6, value 97; Bit0 counted once.
        /// </summary>
        GroupC = GroupA | GroupB,
        GroupD = GroupB | Bit7,
        GroupE = Bit2 | Bit3 | Bit4 | Bit10,
    }

}

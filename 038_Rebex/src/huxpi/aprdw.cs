/*
 * Flags enum of six single bits that leaves bits 3, 4 and 6 to 8 without a name; htnah ORs all six
 * into 1575, so (value & htnah) == htnah holds only when every one of them is set.
 */
using System;

namespace huxpi
{
    [Flags]
    internal enum aprdw
    {
        unovy = 1 << 0, // 0b00000000_00000000_00000000_00000001 = 1
        yhrbx = 1 << 1, // 0b00000000_00000000_00000000_00000010 = 2
        wbsjp = 1 << 2, // 0b00000000_00000000_00000000_00000100 = 4
        pdotr = 1 << 5, // 0b00000000_00000000_00000000_00100000 = 32
        rzesz = 1 << 9, // 0b00000000_00000000_00000010_00000000 = 512
        hqkrl = 1 << 10, // 0b00000000_00000000_00000100_00000000 = 1024

        htnah = unovy | yhrbx | wbsjp | pdotr | rzesz | hqkrl // 0b00000000_00000000_00000110_00100111 = 1575
    }
}

/*
 * Flags enum of seven single bits, 0 to 6; rxqfe combines all of them except nbwto, so (rxqfe &
 * nbwto) is 0 and any check against rxqfe ignores that bit.
 */
using System;

namespace huxpi
{
    [Flags]
    internal enum fwqvr
    {
        rstcg = 1 << 0, // 0b00000000_00000000_00000000_00000001
        aeufp = 1 << 1, // 0b00000000_00000000_00000000_00000010
        lxvnd = 1 << 2, // 0b00000000_00000000_00000000_00000100
        qcugl = 1 << 3, // 0b00000000_00000000_00000000_00001000
        nbwto = 1 << 4, // 0b00000000_00000000_00000000_00010000
        vxgkw = 1 << 5, // 0b00000000_00000000_00000000_00100000
        flqaz = 1 << 6, // 0b00000000_00000000_00000000_01000000
        
        rxqfe = rstcg | aeufp | lxvnd | qcugl | vxgkw | flqaz // 0b00000000_00000000_00000000_01101111
    }
}

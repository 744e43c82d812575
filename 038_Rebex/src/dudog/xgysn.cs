/*
 * Declares flags over bits 0 through 7 plus bit 15, which is 0x8000. The members are listed from
 * the high bit down, so bsund is 0x80.
 */
using System;

namespace dudog {
    [Flags]
    internal enum xgysn : int {
        bsund = 1 << 7,
        bcyhv = 1 << 6,
        owzbl = 1 << 5,
        dqcnq = 1 << 4,
        jycno = 1 << 3,
        qyyfn = 1 << 2,
        xplrf = 1 << 1,
        nwbem = 1 << 0,
        trrzk = 1 << 15
    }
}

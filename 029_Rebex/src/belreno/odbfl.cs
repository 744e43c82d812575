/*
 * Flags enum with cecui as 0 and rbufj as bit 1; dycme passes it as header flags.
 */
using System;

namespace belreno
{
    [Flags]
    enum odbfl
    {
        cecui = 0,

        rbufj = 1
    }
}

/*
 * Flags enum in which mqtty sets no bits and vxbqg sets only the lowest bit.
 */
using System;

namespace juqbu
{
    [Flags]
    enum crhde
    {
        mqtty = 0,
        vxbqg = 1,
    }
}

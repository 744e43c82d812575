/*
 * Public bit flags on non-adjacent bits, from 0x0001 up to 0x10000, combinable by OR.
 */
using System;

namespace mgqci
{
    [Flags]
    public enum OptionFlags
    {
        Option1 = 0x0001,
        Option2 = 0x0002,
        Option3 = 0x0010,
        Option4 = 0x0800,
        Option5 = 0x10000
    }
}

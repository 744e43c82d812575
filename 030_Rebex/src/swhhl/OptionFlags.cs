/*
 * Option bit flags: None is zero and Enabled is the lowest bit.
 */
using System;

namespace swhhl
{
    [Flags]
    internal enum OptionFlags
    {
        None = 0x00,
        Enabled = 0x01
    }
}

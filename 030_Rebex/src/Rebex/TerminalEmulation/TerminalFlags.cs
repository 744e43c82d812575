/*
 * Defines six separate bit values that can be combined with bitwise OR, as the Flags attribute
 * allows.
 */
using System;
namespace Rebex.TerminalEmulation
{
    [Flags]
    internal enum TerminalFlags
    {
        Option1 = 0x00000001,
        Option2 = 0x00000002,
        Option3 = 0x00000004,
        Option4 = 0x00000008,
        Option5 = 0x00000010,
        Option6 = 0x00000020
    }
}

/*
 * Bit flags for channel behaviour, combinable with bitwise OR; None is the zero value meaning no
 * flag is set.
 */
using System;

namespace gnyis;

[Flags]
enum ChannelOptions
{
    None = 0,
    KeepOpen = 0x0001,
}

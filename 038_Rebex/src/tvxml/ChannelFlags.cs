/*
 * Combinable channel bits Flag1 through Flag8, where None means no bits are set.
 */
using System;
namespace tvxml
{
    [Flags]
    internal enum ChannelFlags
    {
        None = 0x00,
        Flag1 = 0x01,
        Flag2 = 0x02,
        Flag4 = 0x04,
        Flag8 = 0x08,
    }
}

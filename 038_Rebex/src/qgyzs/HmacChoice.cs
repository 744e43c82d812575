/*
 * An internal flag set of six bits. All is 1575, the sum 1+2+4+32+512+1024 of every named bit.
 */
namespace qgyzs
{
    using System;

    [Flags]
    internal enum HmacChoice
    {
        Choice1 = 1,
        Choice2 = 2,
        Choice4 = 4,
        Choice32 = 32,
        Choice512 = 512,
        Choice1024 = 1024,
        All = 1575
    }
}

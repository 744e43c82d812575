/*
 * NativeFlags names single bits 0 to 17 plus composite masks, FormatVersion is 1 or 2, and
 * AsyncSegmentHandler takes an array segment and returns Task<int>.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace gnyis
{
    [Flags]
    internal enum NativeFlags
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 0x10,
        Bit5 = 0x20,
        Bit6 = 0x40,
        Bit7 = 0x80,
        Bit8 = 0x100,
        Bit9 = 0x200,
        Bit10 = 0x400,
        Bit11 = 0x800,
        Bit12 = 0x1000,
        Bit13 = 0x2000,
        Bit14 = 0x4000,
        Bit15 = 0x8000,
        Bit16 = 0x10000,
        Bit17 = 0x20000,
        /// <summary>
        /// MaskLow covers bits 4, 5, 7 and 20–23, and MaskHigh covers bits 3–5 and 24–27. All sets
        /// bits 0–30.
        /// </summary>
        MaskLow = 0xF000B0,
        MaskHigh = 0xF000038,
        All = 0x7FFFFFFF,
    }
}

namespace gnyis
{
    internal enum FormatVersion
    {
        V1 = 1,
        V2 = 2
        ,
    }
}

namespace gnyis
{
    internal delegate Task<int> AsyncSegmentHandler<T>(ArraySegment<T> segment);
}

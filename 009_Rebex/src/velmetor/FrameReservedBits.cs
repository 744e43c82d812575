/*
 * Flags for the RSV1 to RSV3 bits of a WebSocket frame's first header byte.
 */
using System;

namespace velmetor
{
    [Flags]
    internal enum FrameReservedBits : uint
    {
        Rsv1 = 64,
        Rsv2 = 32,
        Rsv3 = 16,
    }
}

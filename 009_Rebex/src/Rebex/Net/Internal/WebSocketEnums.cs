/*
 * Names WebSocket close codes, frame opcodes and masks for the reserved header bits.
 */
using System;
using Rebex.Net;

namespace Rebex.Net.Internal
{
    static class WebSocketCloseStatusExtra
    {
        public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;
        public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
    }

    enum WebSocketOpcode : uint
    {
        Continuation = 0,
        Text = 1,
        Binary = 2,
        /// <summary>
        /// Control opcodes start at 0x8, so that bit alone separates them from the data opcodes
        /// above.
        /// </summary>
        Close = 0x8,
        Ping = 0x9,
        Pong = 0xa
    }

    [Flags]
    enum WebSocketReservedBits : uint
    {
        Rsv1 = 0x40,
        Rsv2 = 0x20,
        Rsv3 = 0x10
    }
}

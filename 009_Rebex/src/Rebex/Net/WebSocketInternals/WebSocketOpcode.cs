/*
 * WebSocket frame opcodes as numbers; the control frames Close, Ping and Pong start at 8.
 */
namespace Rebex.Net.WebSocketInternals
{
    internal enum WebSocketOpcode : uint
    {
        Continuation = 0,
        Text = 1,
        Binary = 2,
        Close = 8,
        Ping = 9,
        Pong = 10,
    }
}

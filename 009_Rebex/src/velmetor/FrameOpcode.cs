/*
 * Numeric WebSocket frame opcodes from RFC 6455, covering data frames and control frames.
 */
namespace velmetor
{
    internal enum FrameOpcode : uint
    {
        Continuation = 0x0,
        Text = 0x1,
        Binary = 0x2,
        Close = 0x8,
        Ping = 0x9,
        Pong = 0xA,
    }
}

/*
 * Byte-sized frame type tag: none, data or control.
 */
namespace gnyis
{
    internal enum FrameKind : byte
    {
        None = 0x00,
        Data = 0x01,
        Control = 0x02,
    }
}

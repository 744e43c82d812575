/*
 * Ushort message type codes; named types start at 256 and None is zero.
 */
namespace gnyis
{
    internal enum ProtocolMessageType : ushort
    {
        None = 0,

        Open = 256,

        Data = 257,

        Close = 258,

        Error = 259,

        Ack = 260,
    }
}

/*
 * A read-only sequence number; tsiod.odpch consumes it and it is unrelated to yilpk.
 */
namespace rpolm
{
    internal interface xukog
    {
        ulong SequenceNumber { get; }
    }
}

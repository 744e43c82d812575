/*
 * Exposes a read-only, unsigned 64-bit sequence number.
 */
namespace xaaom
{
    internal interface wbowz
    {
        ulong SequenceNumber { get; }
    }
}

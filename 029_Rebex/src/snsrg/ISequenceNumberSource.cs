/*
 * Exposes a read-only, unsigned 64-bit SequenceNumber.
 */
namespace snsrg
{
    internal interface ISequenceNumberSource
    {
        ulong SequenceNumber { get; }
    }
}

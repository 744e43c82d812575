/*
 * Sequence number that can be advanced, with Increment returning a ulong value.
 */
namespace gnyis;

interface ISequenceCounter : ISequenceNumber
{
    ulong Increment();
}

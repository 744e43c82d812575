/*
 * Read-only view of a current 64-bit unsigned sequence number.
 */
namespace gnyis;

interface ISequenceNumber
{
    ulong Current { get; }
}

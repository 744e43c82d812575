/*
 * Exposes a single unsigned 64-bit sequence number.
 */
namespace tomjb;

internal interface ISequenceSource
{
    ulong SequenceNumber { get; }
}

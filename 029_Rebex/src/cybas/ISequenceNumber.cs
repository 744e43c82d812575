/*
 * Read-only holder of a single unsigned 64-bit sequence value.
 */
namespace cybas;

internal interface ISequenceNumber
{
    ulong Value { get; }
}

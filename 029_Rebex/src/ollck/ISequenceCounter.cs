/*
 * Exposes the current sequence number as a ulong and nothing else.
 */
namespace ollck;

internal interface ISequenceCounter
{
	ulong SequenceNumber { get; }
}

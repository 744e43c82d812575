/*
 * Exposes a single read-only unsigned 64-bit SequenceNumber, the same member lojkd declares.
 */
namespace sjqkt;

internal interface kmbqm
{
	ulong SequenceNumber { get; }
}

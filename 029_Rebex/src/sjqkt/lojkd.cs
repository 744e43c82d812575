/*
 * Read-only unsigned 64-bit SequenceNumber, the same member kmbqm declares.
 */
namespace sjqkt;

internal interface lojkd
{
	ulong SequenceNumber { get; }
}

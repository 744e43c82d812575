/*
 * Exposes a read-only unsigned 64-bit sequence number; ISequenceNumberGenerator extends it with a
 * method returning the next number.
 */
namespace qkgxu;

internal interface ISequenceNumberSource
{
	ulong SequenceNumber { get; }
}

/*
 * Exposes a read-only unsigned 64-bit sequence number.
 */
namespace lagni
{
	internal interface zdacl
	{
		ulong sequenceNumber { get; }
	}
}

/*
 * Read-only view of a 64-bit unsigned sequence number.
 */
using xaaom;

namespace xaaom
{
	internal interface ISequenceNumber
	{
		ulong SequenceNumber { get; }
	}
}

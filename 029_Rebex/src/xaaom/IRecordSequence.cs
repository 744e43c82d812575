/*
 * wbowz sequence that hands out the next record sequence number.
 */
using xaaom;

namespace xaaom
{
	internal interface IRecordSequence : wbowz
	{
		ulong GetNextSequenceNumber();
	}
}

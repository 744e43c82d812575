/*
 * Extends ISequenceNumber with a method that hands out the next number.
 */
using xaaom;

namespace xaaom
{
	internal interface ISequenceNumberSource : ISequenceNumber
	{
		ulong GetNextSequenceNumber();
	}
}

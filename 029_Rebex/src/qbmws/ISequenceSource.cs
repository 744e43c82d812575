/*
 * Extends ycnmk with a method that returns a 64-bit unsigned sequence number.
 */
namespace qbmws
{
	internal interface ISequenceSource : ycnmk
	{
		ulong GetSequenceNumber();
	}
}

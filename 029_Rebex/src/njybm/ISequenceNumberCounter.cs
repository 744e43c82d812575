/*
 * A sequence number source that can also advance, returning the next number.
 */
namespace njybm
{
	internal interface ISequenceNumberCounter : ISequenceNumberSource
	{
		ulong Next();
	}
}

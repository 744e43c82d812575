/*
 * Creates record or epoch aerjc sequences for a size and direction, optionally with a tzfhi
 * modifier, and advances an existing sequence for an enqxc message type.
 */
namespace ccwsx
{
	using System;

	internal interface ISequenceFactory : IDisposable
	{
		aerjc CreateRecordSequence(int size, ivzgq direction);
		aerjc CreateEpochSequence(int size, ivzgq direction);
		aerjc CreateModifiedRecordSequence(int size, tzfhi modifier, ivzgq direction);
		aerjc CreateModifiedEpochSequence(int size, tzfhi modifier, ivzgq direction);
		aerjc Advance(aerjc seqIn, enqxc messageType);
		aerjc AdvanceModified(aerjc seqIn, enqxc messageType, tzfhi modifier);
	}
}

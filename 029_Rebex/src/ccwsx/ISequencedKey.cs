/*
 * A sequence source that also returns a next sequence number on demand.
 */
using Rebex.Security.Certificates;

namespace ccwsx
{
	internal interface ISequencedKey : ISequenceSource
	{
		ulong NextSequenceNumber();
	}
}

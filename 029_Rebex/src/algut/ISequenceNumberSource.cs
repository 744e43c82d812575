/*
 * Exposes a single read-only 64-bit unsigned sequence number; nothing in the interface changes it.
 */
using Rebex.Common;

namespace algut;

internal interface ISequenceNumberSource
{
	ulong SequenceNumber {get;}
}

/*
 * Adds NextSequenceNumber on top of reading the current SequenceNumber.
 */
using Rebex.Security.Cryptography;

namespace ollck;

internal interface ISequenceSource : ISequenceCounter
{
	ulong NextSequenceNumber();
}

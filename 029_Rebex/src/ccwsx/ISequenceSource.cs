/*
 * Exposes a read-only unsigned 64-bit sequence number; no setter is declared.
 */
using Rebex.Security.Certificates;

namespace ccwsx
{
	using Rebex.Net.Tls13;

	internal interface ISequenceSource
	{
		ulong SequenceNumber { get; }
	}
}

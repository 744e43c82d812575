/*
 * Extends a sequence source with NextSequenceNumber, which returns a ulong sequence number.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;

namespace tuwfz
{
	internal interface ISequenceGenerator : ISequenceSource
	{
		ulong NextSequenceNumber();
	}
}

/*
 * Stores and finds TlsSession objects keyed by a byte-array id.
 */
using Rebex.Net;

namespace ccwsx
{
	internal interface ISessionCache
	{
		void Store(byte[] id, TlsSession session);
		TlsSession Find(byte[] id);
	}
}

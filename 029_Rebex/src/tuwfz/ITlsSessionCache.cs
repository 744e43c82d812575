/*
 * Stores and finds TLS sessions keyed by a session ID byte array.
 */
using Rebex.Net;
using System.Security.Cryptography;

namespace tuwfz
{
	internal interface ITlsSessionCache
	{
		void Store(byte[] sessionId, TlsSession session);

		TlsSession Find(byte[] sessionId);
	}
}

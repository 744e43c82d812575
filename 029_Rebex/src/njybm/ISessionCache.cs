/*
 * Stores TLS sessions by session ID and finds them again by the same ID.
 */
namespace njybm {
	internal interface ISessionCache {
		void Store(byte[] sessionId, Rebex.Net.TlsSession session);
		Rebex.Net.TlsSession Find(byte[] sessionId);
	}
}

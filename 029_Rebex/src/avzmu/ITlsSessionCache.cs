/*
 * Stores TLS sessions and looks them up by their session ID bytes.
 */
namespace avzmu
{
	internal interface ITlsSessionCache
	{
		void Add(byte[] sessionId, Rebex.Net.TlsSession session);

		Rebex.Net.TlsSession Find(byte[] sessionId);
	}
}

/*
 * Process-wide session cache singleton that keeps nothing itself. It defers to static TlsSession
 * storage, keys entries by TlsSession.GetKey(sessionId), and prunes expired sessions before each
 * lookup.
 */
namespace Rebex.Net
{
	internal class GlobalTlsSessionCache : ITlsSessionCache
	{
		public static ITlsSessionCache Instance => _instance;

		private GlobalTlsSessionCache()
		{
		}

		public TlsSession Get(byte[] sessionId)
		{
			TlsSession.RemoveExpired();
			return TlsSession.Find(TlsSession.GetKey(sessionId));
		}

		public void Add(byte[] sessionId, TlsSession session)
		{
			TlsSession.Store(TlsSession.GetKey(sessionId), session);
		}

		private static readonly ITlsSessionCache _instance = new GlobalTlsSessionCache();
	}
}

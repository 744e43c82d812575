/*
 * Process-wide TLS session cache that forwards to TlsSession's static store, keyed by the session
 * ID converted to a string.
 */
namespace Rebex.Net
{
	internal class DefaultSessionCache : ITlsSessionCache
	{
		private static readonly ITlsSessionCache _instance = new DefaultSessionCache();

		public static ITlsSessionCache Instance
		{
		  get
		  {
			  return _instance;
		  }
		}

		private DefaultSessionCache()
		{
		}

		public TlsSession Get(byte[] sessionID)
		{
			// Unused sessions are pruned before every lookup.
			TlsSession.RemoveUnused();
			return TlsSession.Find(TlsSession.ToStringID(sessionID));
		}

		public void Set(byte[] sessionID, TlsSession session)
		{
			TlsSession.Set(TlsSession.ToStringID(sessionID), session);
		}
	}
}

/*
 * Supplies the default parameter selector, which always takes the proposed value, and the
 * process-wide session cache, which keys resumable sessions by session identifier in shared static
 * storage on TlsSession.
 */
using System;

namespace Rebex.Net.Tls
{
	/// <summary>
	/// Selects the proposed value as the negotiated one.
	/// </summary>
	internal class DefaultParameterSelector : ITlsParameterSelector
	{
		private DefaultParameterSelector() { }

		void ITlsParameterSelector.Select(TlsParameterSelection selection)
		{
			if (selection == null)
				throw new ArgumentNullException(nameof(selection));

			selection.Selected = selection.Proposed;
		}

		public static readonly DefaultParameterSelector Instance = new DefaultParameterSelector();
	}

	/// <summary>
	/// Keeps resumable sessions by their session identifiers.
	/// </summary>
	internal class TlsSessionCache : ITlsSessionCache
	{
		public static ITlsSessionCache Instance
		{
			get { return _instance; }
		}

		private TlsSessionCache() { }

		public TlsSession Find(byte[] sessionId)
		{
			// Purges expired sessions before each lookup.
			TlsSession.RemoveExpired();
			return TlsSession.Find(TlsSession.GetKey(sessionId));
		}

		public void Store(byte[] sessionId, TlsSession session)
		{
			string key = TlsSession.GetKey(sessionId);

			lock (TlsSession.SyncRoot)
			{
				if (session == null)
				{
					// A null session removes the entry unless its key is locked; the check and the
					// removal run under one lock, so no other holder of SyncRoot can change the
					// lock state between them.
					if (!TlsSession.IsLocked(key))
						TlsSession.Remove(key);
				}
				else
				{
					TlsSession.Add(key, session);
				}
			}
		}

		private static readonly ITlsSessionCache _instance = new TlsSessionCache();
	}
}

using System;
using System.Collections.Generic;
using Rebex.Security.Tls;

namespace Rebex.Net
{
	/// <summary>
	/// Manages cached TLS sessions.
	/// </summary>
	class HttpTlsSessionCache
	{
		// 10 minutes
		private const int SessionTimeout = 10 * 60 * 1000;

		private Dictionary<string, CachedSession> current;
		private Dictionary<string, CachedSession> previous;
		private long lastInterval;
		private readonly object syncRoot = new object();

		public HttpTlsSessionCache()
		{
			// Time is split into fixed ten-minute buckets; lastInterval is the bucket number of
			// the latest access.
			lastInterval = GetInterval();
			current = new Dictionary<string, CachedSession>();
			previous = new Dictionary<string, CachedSession>();
		}

		private long GetInterval()
		{
			// Ticks are converted to milliseconds so the division matches SessionTimeout's units.
			long ticks = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
			return ticks / SessionTimeout;
		}

		internal void Store(string key, TlsSession session)
		{
			if (session == null)
				return;

			lock (syncRoot)
			{
				// remove obsolete
				RemoveObsolete();

				// search on both
				CachedSession data = Find(key, false);

				// exists?
				if (data != null)
					/* overwrite... */ data.Session = session;
				else
					current[key] = new CachedSession(session);
			}
		}

		internal TlsSession Get(string key)
		{
			lock (syncRoot)
			{
				// clear obsolete sessions
				RemoveObsolete();

				// search on both
				CachedSession data = Find(key, true);

				if (data != null)
					return data.Session;

				return null;
			}
		}

		/// <summary>
		/// Two-generation expiry: on moving to the next bucket, current becomes previous and the
		/// old previous is dropped; after a gap of two or more buckets both are cleared. An entry
		/// therefore lives between ten and twenty minutes unless touched.
		/// </summary>
		private void RemoveObsolete()
		{
			// get current number
			long now = GetInterval();
			if (lastInterval == now)
				return;

			// interval succeeded -> reset cache
			previous.Clear();
			// interval succeeded by one -> move the intervals
			if (lastInterval == now - 1)
				CT.FV(ref previous, ref current);
			else
				// complete reset
				current.Clear();

			// remember last number
			lastInterval = now;
		}

		/// <summary>
		/// A hit in previous is moved into current so it survives the next bucket change.
		/// </summary>
		private CachedSession Find(string key, bool removeIfOld)
		{
			// search in new cache
			CachedSession data = Find(current, key, false);
			if (data != null)
				return data;

			// search in old cache
			data = Find(previous, key, removeIfOld);
			if (data != null)
			{
				// remove from old
				previous.Remove(key);

				// store into new
				current[key] = data;

				return data;
			}

			return data;
		}

		private CachedSession Find(Dictionary<string, CachedSession> cache, string key, bool removeIfOld)
		{
			// get data
			CachedSession data;
			if (cache.TryGetValue(key, out data))
			{
				// remove it?
				if (removeIfOld && data.IsExpired)
				{
					// yes
					cache.Remove(key);
					data = null;
				}
				else
					// no - prolong expiration
					data.Touch();
			}

			return data;
		}

		private class CachedSession
		{
			// last access time stamp
			private DateTime lastAccess;
			// cached session
			private TlsSession session;

			public CachedSession(TlsSession session)
			{
				Session = session;
				Touch();
			}

			public TlsSession Session { get { return session; } set { session = value; } }
			/// <summary>
			/// Expired once not accessed for more than SessionTimeout milliseconds.
			/// </summary>
			public bool IsExpired { get { return lastAccess < DateTime.UtcNow.AddMilliseconds(-SessionTimeout); } }
			public void Touch() { lastAccess = DateTime.UtcNow; }
		}
	}
}

/*
 * Caches TLS sessions per host name in two generations so they can be resumed. Time is cut into
 * ten-minute periods. On the first save or load in a new period, the old generation is emptied,
 * and the current one becomes old if exactly one period has passed; otherwise it is emptied too.
 * Lookups check current and then old, moving an old hit into current. Loads also discard an old
 * entry untouched for ten minutes. All access is serialized on syncObject.
 */
using Rebex.Security.Certificates;
using System;
using System.Collections.Generic;

namespace Rebex.Net
{
	internal class TlsSessionStorage
	{
		const int OneMinuteMilliseconds = 1000 * 60;
		const int TlsSessionCacheElementLifetime = OneMinuteMilliseconds * 10; // 10 minutes

		class TlsSessionCacheElement
		{
			DateTime lastAccessTime;
			TlsSession session;

			public TlsSessionCacheElement(TlsSession session)
			{
				this.Session = session;
				Useme();
			}

			public TlsSession Session
			{
				get { return session; }
				set { session = value; }
			}

			public bool IsValid
			{
				get
				{
					// True when the element was last accessed within the past ten minutes.
					return lastAccessTime >= DateTime.UtcNow.AddMilliseconds(-TlsSessionCacheElementLifetime);
				}
			}

			public void Useme()
			{
				lastAccessTime = DateTime.UtcNow;
			}
		}


		Dictionary<string, TlsSessionCacheElement> current;
		Dictionary<string, TlsSessionCacheElement> old;
		long currentTicks;

		readonly object syncObject = new object();

		public TlsSessionStorage()
		{
			this.currentTicks = GetCurrentTicks();

			this.current = new Dictionary<string, TlsSessionCacheElement>();
			this.old = new Dictionary<string, TlsSessionCacheElement>();
		}

		/// <summary>
		/// Ticks are 100 ns units, so dividing by 10000 gives milliseconds and dividing by 600000
		/// gives the period index.
		/// </summary>
		private long GetCurrentTicks()
		{
			long milis = DateTime.UtcNow.Ticks / 10000;
			return milis / (TlsSessionCacheElementLifetime);
		}

		internal void SaveSession(string hostname, TlsSession session)
		{
			if (session == null)
			{
				return;
			}

			lock (syncObject)
			{
				CleanupIfNeeded();
				TlsSessionCacheElement e = GetSession(hostname, false);
				if (e != null)
				{
					e.Session = session;
				}
				else
				{
					this.current[hostname] = new TlsSessionCacheElement(session);
				}
			}
		}

		internal TlsSession LoadSession(string hostname)
		{
			lock (syncObject)
			{
				CleanupIfNeeded();
				TlsSessionCacheElement e = GetSession(hostname, true);
				return (e == null) ? null : e.Session;
			}
		}

		private void CleanupIfNeeded()
		{
			long currentTicks = GetCurrentTicks();

			if (this.currentTicks == currentTicks)
			{
				return;
			}

			this.old.Clear();
			// For example, moving from period 5 to 6 keeps the current entries as old, while
			// moving from 5 to 8 empties both.
			if (this.currentTicks == currentTicks - 1)
			{
				ObjectHelpers.Swap(ref this.old, ref this.current);
			}
			else
			{
				this.current.Clear();
			}
			this.currentTicks = currentTicks;
		}

		/// <summary>
		/// Validity is checked only on the old generation and only for loads; a hit in the current
		/// generation is always refreshed and returned.
		/// </summary>
		TlsSessionCacheElement GetSession(string hostname, bool isUsed)
		{
			TlsSessionCacheElement element = GetSession(current, hostname, false);
			if (element != null)
			{
				return element;
			}
			
			element = GetSession(old, hostname, isUsed);
			if (element != null)
			{
				bool deleted = old.Remove(hostname);
				current[hostname] = element;
				return element;
			}
			return element;
		}

		TlsSessionCacheElement GetSession(Dictionary<string, TlsSessionCacheElement> hostnames, string hostname, bool Use)
		{			
			TlsSessionCacheElement element;
			if (hostnames.TryGetValue(hostname, out element))
			{
				if (Use == true && element.IsValid == false)
				{
					bool ret = hostnames.Remove(hostname);
					element = null;					
				}
				else
				{
					element.Useme();
				}
			}
			return element;
		}
	}
}

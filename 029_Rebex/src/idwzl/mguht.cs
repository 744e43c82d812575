/*
 * Keeps the settings for a session cache that is created later, and forwards stores (ujdqi) and
 * lookups (jsmhy) to it. Until gyyhq builds that cache from a ticket service, stores are dropped
 * and lookups return null. Once disposed, every public member throws ObjectDisposedException. The
 * cache can be installed only once, and disposing swaps it out atomically before disposing it.
 */
using System.Threading;
using idwzl;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal class mguht : eqhfj, System.IDisposable
	{
		private const string CacheAlreadyCreatedMessage = "Real TLS session cache already created.";

		private readonly int maxCacheItems;

		private readonly int maxCacheItemTolerance;

		private readonly int sessionLifeTimeInSeconds;

		private lgitt realCache;

		private bool disposed;

		/// <summary>
		/// All three limits must be positive. Zero or a negative value throws ArgumentException
		/// naming that parameter.
		/// </summary>
		public mguht(int maxCacheItems = 100, int maxCacheItemTolerance = 50, int sessionLifeTimeInSeconds = 3600)
		{
			if (maxCacheItems <= 0)
			{
				throw new global::System.ArgumentException("maxCacheItems");
			}
			if (maxCacheItemTolerance <= 0)
			{
				throw new global::System.ArgumentException("maxCacheItemTolerance");
			}
			if (sessionLifeTimeInSeconds <= 0)
			{
				throw new global::System.ArgumentException("sessionLifeTimeInSeconds");
			}
			this.maxCacheItems = maxCacheItems;
			this.maxCacheItemTolerance = maxCacheItemTolerance;
			this.sessionLifeTimeInSeconds = sessionLifeTimeInSeconds;
			disposed = false;
		}

		public void ujdqi(byte[] sessionId, TlsSession session)
		{
			ggqdg();
			realCache?.ujdqi(sessionId, session);
		}

		public TlsSession jsmhy(byte[] sessionId)
		{
			ggqdg();
			return realCache?.jsmhy(sessionId);
		}

		public bool qncqc
		{
			get
			{
				ggqdg();
				return realCache != null;
			}
		}

		public kfstl<mvxjd> oljro
		{
			get
			{
				ggqdg();
				if (realCache != null)
				{
					return new kfstl<mvxjd>((mvxjd)(object)realCache);
				}
				return kfstl<mvxjd>.oacfq;
			}
		}

		public void gyyhq(whfyw pskSessionTicketService)
		{
			ggqdg();
			if (pskSessionTicketService == null)
			{
				throw new global::System.ArgumentNullException("pskSessionTicketService");
			}
			if (realCache != null)
			{
				throw new global::System.InvalidOperationException(CacheAlreadyCreatedMessage);
			}
			piwtl ticketStore = new piwtl(pskSessionTicketService, new wnegu(), (uint)sessionLifeTimeInSeconds);
			dfyrc cache = new dfyrc(ticketStore, maxCacheItems, maxCacheItemTolerance);
			// Publishes the new cache only if none exists yet. A caller that loses a concurrent
			// race disposes the cache it just built, so that cache is not leaked.
			if (global::System.Threading.Interlocked.CompareExchange<lgitt>(ref realCache, cache, null) != null)
			{
				cache.Dispose();
				throw new global::System.InvalidOperationException(CacheAlreadyCreatedMessage);
			}
		}

		public void Dispose()
		{
			if (!disposed)
			{
				qfowg(true);
			}
		}

		protected virtual void qfowg(bool disposing)
		{
			lgitt cache = realCache;
			// The cache is disposed only by the caller whose CompareExchange actually removed it,
			// so concurrent disposal never disposes it twice.
			if (cache != null && (object)global::System.Threading.Interlocked.CompareExchange(ref realCache, null, cache) != null)
			{
				((global::System.IDisposable)cache).Dispose();
			}
			disposed = true;
		}

		protected void ggqdg()
		{
			if (disposed)
			{
				throw new global::System.ObjectDisposedException("Tls13SessionCacheProxy");
			}
		}
	}
}

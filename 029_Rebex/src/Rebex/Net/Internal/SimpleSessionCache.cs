/*
 * Stores TLS session data keyed by session id, but creates the real cache only when
 * SetSessionCache supplies a certificate. The size, prune count and prune interval are checked at
 * construction and later handed to an EntriesSessionCache built around a ClearingSessionCoder with
 * the system clock. The cache can be created once: a compare-exchange publishes it only if none
 * exists, and Dispose swaps it back to null before disposing it.
 */
using System;
using System.Threading;
using ProtocolOptions = global::Rebex.Common.Internal.ProtocolOptions;

namespace Rebex.Net.Internal
{
	internal class SimpleSessionCache : ISessionCache, IDisposable
	{
		private const string disposedErrorMessage = "Real TLS session cache already created.";
		private readonly int maxCacheSize;
		private readonly int pruneRecordsCount;
		private readonly int pruneInSeconds;
		private ExpirableSessionCache implSessions;
		private bool isDisposed;

		public SimpleSessionCache(int maxCacheSize = 100, int pruneRecordsCount = 50, int pruneInSeconds = 3600)
		{
			if (maxCacheSize <= 0)
				throw new ArgumentException("The maximum cache size has to be a positive number.");
			if (pruneRecordsCount <= 0)
				throw new ArgumentException("The number of cache records to be deleted regularly has to be non-negative and smaller than or equal to the maximum size.");
			if (pruneInSeconds <= 0)
				throw new ArgumentException("The interval for clearing the cache has to be a positive number.");

			this.maxCacheSize = maxCacheSize;
			this.pruneRecordsCount = pruneRecordsCount;
			this.pruneInSeconds = pruneInSeconds;
			isDisposed = false;
		}

		/// <summary>
		/// Forwards to the cache built by SetSessionCache, so that call must come first.
		/// </summary>
		public void AddSession(byte[] sessionId, ProtocolOptions sessionData)
		{
			ThrowIfDisposed();
			implSessions.AddSession(sessionId, sessionData);
		}

		public ProtocolOptions LookupSession(byte[] sessionId)
		{
			ThrowIfDisposed();
			return implSessions.LookupSession(sessionId);
		}

		public bool HasImplementation
		{
			get
			{
				ThrowIfDisposed();
				return implSessions is not null;
			}
		}

		public Optional<IDisposable> Implementation
		{
			get
			{
				ThrowIfDisposed();
				if (implSessions is not null)
					return new Optional<IDisposable>(implSessions);
				return Optional<IDisposable>.Empty;
			}
		}

		public void SetSessionCache(Certificate cert)
		{
			ThrowIfDisposed();

			if (cert == null)
				throw new ArgumentNullException(nameof(cert));

			if (implSessions != null)
				throw new InvalidOperationException(disposedErrorMessage);

			var newSessionsCache = new EntriesSessionCache(
				new ClearingSessionCoder(cert, new SystemTimeSource(), (uint)pruneInSeconds),
				maxCacheSize, pruneRecordsCount);

			// If another thread published a cache after the null check above, the newly built one
			// is disposed and the call fails, so only one cache is kept.
			if (Interlocked.CompareExchange<ExpirableSessionCache>(ref implSessions, newSessionsCache, null) != null)
			{
				newSessionsCache.Dispose();
				throw new InvalidOperationException(disposedErrorMessage);
			}
		}

		public void Dispose()
		{
			if (isDisposed)
				return;
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			ExpirableSessionCache impl = implSessions;
			if (impl != null)
			{
				// Only the caller whose compare-exchange swaps the field to null disposes the
				// cache, so it is disposed once.
				impl = Interlocked.CompareExchange(ref implSessions, null, impl);
				if (impl != null)
					impl.Dispose();
			}
			isDisposed = true;
		}

		protected void ThrowIfDisposed()
		{
			if (isDisposed)
				throw new ObjectDisposedException(disposedErrorMessage);
		}
	}
}

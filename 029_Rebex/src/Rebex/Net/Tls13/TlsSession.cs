/*
 * Keeps resumable TLS sessions in one process-wide Hashtable keyed by a string index, with every
 * access to it locked on SyncRoot. A session holds either a session id, a master secret and public
 * keys, or a PSK ticket; only the first kind can be added to the cache. GetSession returns a
 * cached entry only while it is neither failed nor expired, and marks it used. Expiry compares
 * TickClock millisecond ticks with the _issued and _lastUsed stamps. PurgeExpiredSessions drops
 * expired entries at most once a minute, and only once the cache holds at least 100 entries.
 */
using System;
using System.Collections;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Represents a TLS session that is available to be used for resumption of the TLS session.
    /// </summary>
    public class TlsSession
    {
        /// <summary>
        /// Timeouts in milliseconds: 30 minutes for a used session, 5 minutes for an unused one, a
        /// 24-hour lifetime, and a 1-minute gap between purges.
        /// </summary>
        private const long _staleSessionTimeoutInMs = 1800000L;
        private const long _unusedSessionTimeoutInMs = 300000L;
        private const long _sessionLifetimeInMs = 86400000L;
        private const long _cachePurgeIntervalInMs = 60000L;
        private const int _minSessionCountToPurge = 100;

        [NotReadOnly]
        private Optional<TlsSessionTicket> _ticket;

        private long _lastUsed;
        private readonly long _issued;
        private bool _isUsed;

        internal TlsSession(byte[] sessionId, byte[] masterSecret, TlsPublicKey serverPublicKey, TlsPublicKey clientPublicKey, bool isExtendedMasterSecret)
            : this(ConvertToBase64String(sessionId), sessionId, masterSecret, serverPublicKey, clientPublicKey, isExtendedMasterSecret)
        {
        }

        private TlsSession(string id, byte[] sessionId, byte[] masterSecret, TlsPublicKey serverPublicKey, TlsPublicKey clientPublicKey, bool isExtendedMasterSecret)
        {
            Id = id;
            // Both stamps start at the same tick, so a new session is measured from its issue time
            // until MarkUsed moves _lastUsed.
            _lastUsed = _issued = TickClock.NowMs;
            SessionId = sessionId;
            MasterSecret = masterSecret;
            ServerPublicKey = serverPublicKey;
            ClientPublicKey = clientPublicKey;
            EnabledExtendedMasterSecret = isExtendedMasterSecret;
            _ticket = Optional<TlsSessionTicket>.None;
        }

        /// <summary>
        /// Sets only the id and ticket, and AddSession throws for sessions that have a ticket, so
        /// these sessions never enter the shared cache.
        /// </summary>
        internal TlsSession(TlsSessionTicket pskSessionTicket)
        {
            if (pskSessionTicket == null)
            {
                throw new ArgumentNullException(nameof(pskSessionTicket));
            }
            Id = pskSessionTicket.TicketId;
            _ticket = (Optional<TlsSessionTicket>)pskSessionTicket;
        }

        /// <summary>
        /// Session Id.
        /// </summary>
        public override string ToString()
        {
            return Id;
        }

        /// <summary>
        /// Once _isUsed is set, expiry switches from the 5-minute unused rule to the 30-minute idle
        /// rule.
        /// </summary>
        internal void MarkUsed()
        {
            _isUsed = true;
            _lastUsed = TickClock.NowMs;
        }

        internal static object SyncRoot => SessionCache.SyncRoot;

        internal static void AddSession(string index, TlsSession session)
        {
            lock (SyncRoot)
            {
                // a null session marks the index as failed unless it is already cached
                if (session == null)
                {
                    if (!SessionCache.ContainsKey(index))
                    {
                        // This placeholder has a null master secret, so IsFailed is true,
                        // GetSession returns null for it, and a later AddSession may overwrite it.
                        SessionCache.Add(index, new TlsSession(index, null, null, null, null, false));
                    }
                    return;
                }

                if (session.HasTicket)
                {
                    throw new InvalidOperationException("Wrong TLS session usage.");
                }

                // The Hashtable indexer yields null for a missing key, so the first add for an
                // index passes this check.
                var previousSession = SessionCache[index] as TlsSession;
                if (previousSession != null && !previousSession.IsFailed)
                {
                    throw new ArgumentException("This session was already added into session cache.");
                }

                SessionCache[index] = session;
            }
        }

        internal static TlsSession GetSession(string index)
        {
            TlsSession current;
            // Only the lookup is locked; the expiry check and MarkUsed run outside the lock.
            lock (SyncRoot)
            {
                current = SessionCache[index] as TlsSession;
            }

            if (current != null)
            {
                // session is expired or there was a handshake error
                // we can not try to resume expired session
                if (current.IsFailed || IsSessionExpired(current, TickClock.NowMs))
                {
                    return null;
                }

                current.MarkUsed();
            }

            return current;
        }

        internal static string ConvertToBase64String(byte[] sessionId)
        {
            if (sessionId == null || sessionId.Length == 0)
            {
                return null;
            }
            string id = Convert.ToBase64String(sessionId, 0, sessionId.Length);
            // Padding is dropped: a 32-byte id encodes to 44 characters ending in one '=', which
            // leaves 43.
            return id.TrimEnd('=');
        }

        internal static void PurgeExpiredSessions()
        {
            lock (SyncRoot)
            {
                long now = TickClock.NowMs;
                // Throttles purging so that frequent callers scan the cache at most once per
                // interval.
                if (now - _lastCachePurge < _cachePurgeIntervalInMs)
                {
                    return;
                }

                if (SessionCache.Count < _minSessionCountToPurge)
                {
                    return;
                }

                // Ids are collected first because removing entries while enumerating Values would
                // invalidate the enumerator.
                ValueList<string, PooledStorage<string>> expired = ValueLists.CreatePooled<string>(8);
                foreach (TlsSession session in SessionCache.Values)
                {
                    if (IsSessionExpired(session, now))
                    {
                        expired.Add(session.Id);
                    }
                }

                foreach (string id in expired)
                {
                    SessionCache.Remove(id);
                }
                _lastCachePurge = now;
                // Hands the pooled storage back once the list is no longer needed.
                expired.Release();
            }
        }

        /// <summary>
        /// Example: an unused session checked 360000 ms after issue is expired (over 300000); a
        /// session used 20 minutes ago but issued 25 hours ago is expired by the lifetime rule.
        /// </summary>
        private static bool IsSessionExpired(TlsSession session, long currentMemoTick)
        {
            // An unused session expires after 5 minutes,
            // a used session expires when it was not used within 30 minutes.

            if (session._isUsed == false)
            {
                if ((currentMemoTick - session._issued) > _unusedSessionTimeoutInMs)
                {
                    return true;
                }
            }
            else
            {
                if ((currentMemoTick - session._lastUsed) > _staleSessionTimeoutInMs)
                {
                    return true;
                }
            }

            // Expired also if more than 24 hours has elapsed since its creation.
            if ((currentMemoTick - session._issued) > _sessionLifetimeInMs)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Master secret of the session.
        /// </summary>
        internal byte[] MasterSecret { get; }

        /// <summary>
        /// Indicates whether the server uses the extended master secret extension.
        /// </summary>
        internal bool EnabledExtendedMasterSecret { get; }

        internal byte[] SessionId { get; }

        internal TlsPublicKey ClientPublicKey { get; }

        internal TlsPublicKey ServerPublicKey { get; }

        /// <summary>
        /// Ticket issued by the server which the client can provide to resume the session instead of doing the full handshake.
        /// </summary>
        internal Optional<TlsSessionTicket> Ticket => _ticket;

        internal string Id { get; }

        internal bool HasTicket => Ticket.IsSome;

        /// <summary>
        /// A null master secret is how failed placeholder entries are recognised.
        /// </summary>
        internal bool IsFailed => MasterSecret == null;

        /// <summary>
        /// Static, so every connection in the process shares this one cache.
        /// </summary>
        private static readonly Hashtable SessionCache = new Hashtable();

        /// <summary>
        /// Set when the type initializes, so no purge can run during the first interval.
        /// </summary>
        private static long _lastCachePurge = TickClock.NowMs;
    }
}

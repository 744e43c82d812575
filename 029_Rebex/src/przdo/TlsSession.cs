/*
 * Keeps a process-wide cache of TLS sessions in a static Hashtable, keyed by an identity string
 * and guarded by SyncRoot. Store either adds a placeholder entry with null Data or replaces a
 * missing or placeholder entry with a real session. Find returns only live, non-placeholder
 * sessions and refreshes their access time. Cleanup is throttled, and once enough entries exist it
 * removes expired ones. A used session expires after sitting idle, an unused one expires a fixed
 * time after creation, and every session has a hard lifetime cap.
 */
using System;
using System.Collections;

namespace przdo
{
    public class TlsSession
    {
        /// <summary>
        /// These limits are compared against differences of xrpcj.mihkt values; for example, 30L *
        /// 60 * 1000 is 1,800,000.
        /// </summary>
        private const long UsedSessionIdleTimeout = 30L * 60 * 1000;
        private const long UnusedSessionTimeout = 5L * 60 * 1000;
        private const long MaxSessionLifetime = 24L * 60 * 60 * 1000;
        private const long CleanupInterval = 1L * 60 * 1000;
        /// <summary>
        /// Below this entry count, Cleanup removes nothing, however stale the entries are.
        /// </summary>
        private const int CleanupThreshold = 100;
        [xueel] private krgyz<lzaya> lockedSession;
        private readonly string identity;
        private long lastAccess;
        private readonly long created;
        private readonly byte[] ticket;
        private readonly byte[] data;
        private readonly oclel certificate;
        private readonly oclel exhashedMasterSecret;
        private readonly bool tls;
        private bool used;

        internal string Identity => this.identity;

        public override string ToString() => this.identity;

        internal void MarkUsed()
        {
            this.used = true;
            // Refreshing lastAccess restarts the idle window that IsExpired applies to used
            // sessions.
            this.lastAccess = xrpcj.mihkt;
        }

        internal static object SyncRoot => sessions.SyncRoot;

        internal static void Store(string identity, TlsSession session)
        {
            lock (SyncRoot)
            {
                // A null session adds a placeholder only when the key is absent, so an existing
                // entry is never overwritten.
                if (session == null)
                {
                    if (!sessions.ContainsKey(identity))
                        sessions.Add(identity, new TlsSession(identity, null, null, null, null, false));
                    return;
                }

                if (session.IsLocked)
                    throw new InvalidOperationException(global::gp.he(64898));

                // Hashtable returns null for a missing key, so only an existing real session
                // blocks the store; a placeholder may be replaced.
                if (sessions[identity] is TlsSession s)
                {
                    if (!s.IsPlaceholder)
                        throw new ArgumentException(global::gp.he(65003));
                }

                sessions[identity] = session;
            }
        }

        internal static TlsSession Find(string identity)
        {
            TlsSession s;
            lock (SyncRoot)
            {
                // The expiry check and MarkUsed run outside the lock.
                s = sessions[identity] as TlsSession;
            }

            if (s != null)
            {
                // Expired entries are not removed here; they stay in the table until Cleanup drops
                // them.
                if (s.IsPlaceholder || IsExpired(s, xrpcj.mihkt))
                    return null;
                s.MarkUsed();
            }
            return s;
        }

        internal static string GetIdentity(byte[] identity)
        {
            // Trailing '=' padding is stripped; for example, bytes FB FF encode to "+/8=" and
            // become "+/8". Null or empty input yields null.
            if (identity?.Length > 0)
                return Convert.ToBase64String(identity, 0, identity.Length).TrimEnd('=');
            return null;
        }

        internal static void Cleanup()
        {
            lock (SyncRoot)
            {
                long now = xrpcj.mihkt;
                // lastCleanup advances only after a full pass, so while the table is below the
                // threshold, each call after the interval re-checks the count.
                if (now - lastCleanup < CleanupInterval)
                    return;

                if (sessions.Count < CleanupThreshold)
                    return;

                var keys = iqqoe.osecn<string>(8);

                // Keys are collected first because removing from the Hashtable while enumerating
                // Values would invalidate the enumerator.
                foreach (TlsSession id in sessions.Values)
                    if (IsExpired(id, now))
                        keys.gzcdp(id.Identity);

                foreach (string key in keys.knadv())
                    sessions.Remove(key);

                lastCleanup = now;

                keys.srpit();
            }
        }

        private static bool IsExpired(TlsSession id, long now)
        {
            // For a used session, only idle time since the last MarkUsed counts; for an unused
            // one, age since creation counts.
            if (id.used)
            {
                if (now - id.lastAccess > UsedSessionIdleTimeout)
                    return true;
            }
            else
            {
                if (now - id.created > UnusedSessionTimeout)
                    return true;
            }

            // This cap applies whether or not the session was used, so repeated Find calls cannot
            // keep an entry alive past it.
            if (now - id.created > MaxSessionLifetime)
                return true;

            return false;
        }

        internal byte[] Ticket => this.ticket;

        internal byte[] Data => this.data;

        internal oclel Certificate => this.certificate;

        internal oclel ExhashedMasterSecret => this.exhashedMasterSecret;

        internal bool IsTls => this.tls;

        internal krgyz<lzaya> LockedSession => this.lockedSession;

        internal bool IsLocked => this.LockedSession.wopni;

        internal bool IsPlaceholder => this.Data == null;

        internal TlsSession(byte[] ticket, byte[] data, oclel exhashedMasterSecret, oclel certificate, bool tls)
            : this(GetIdentity(ticket), ticket, data, exhashedMasterSecret, certificate, tls)
        {
        }

        private TlsSession(string identity, byte[] ticket, byte[] data, oclel exhashedMasterSecret, oclel certificate, bool tls)
        {
            this.identity = identity;
            this.lastAccess = this.created = xrpcj.mihkt;
            this.ticket = ticket;
            this.data = data;
            this.exhashedMasterSecret = exhashedMasterSecret;
            this.certificate = certificate;
            this.tls = tls;
            this.lockedSession = krgyz<lzaya>.snfsr;
        }

        /// <summary>
        /// Data stays null here, so IsPlaceholder is true for these instances, and created and
        /// lastAccess keep their default of 0.
        /// </summary>
        internal TlsSession(lzaya lockedSession)
        {
            if (lockedSession == null)
                throw new ArgumentNullException(global::gp.he(64982));
            this.identity = lockedSession.cguke;
            this.lockedSession = new krgyz<lzaya>(lockedSession);
        }

        static readonly Hashtable sessions = new Hashtable();
        /// <summary>
        /// Because this is set at type initialization, the first cleanup pass waits at least
        /// CleanupInterval.
        /// </summary>
        static long lastCleanup = xrpcj.mihkt;
    }
}

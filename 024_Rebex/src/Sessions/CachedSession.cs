/*
 * Keeps a process-wide table of session entries keyed by a string id and guarded by the table's
 * SyncRoot. AddPending first reserves an id with a plain SessionEntry. Store then swaps in a
 * CachedSession that carries the session ID bytes, master secret, certificates and preferred
 * cipher. Get counts each lookup through Touch. RemoveStale runs at most once a minute and only
 * when there are 100 or more entries, and it evicts entries by idle time and age.
 */
namespace Sessions {
    using System;
    using System.Collections;

    internal class CachedSession : SessionEntry {

        /// <summary>
        /// Values are SessionEntry or CachedSession objects, and RemoveStale casts every value to
        /// SessionEntry.
        /// </summary>
        private static Hashtable _cache = new Hashtable();

        /// <summary>
        /// Tick count of the last eviction pass. Because it starts at load time, the first pass
        /// waits at least a minute.
        /// </summary>
        private static int _lastRemoved = Environment.TickCount;

        public static object CacheLock {
            get {
                return _cache.SyncRoot;
            }
        }


        public static bool Exists(string id) {
            lock (CacheLock) {
                return _cache.ContainsKey(id);
            }
        }

        /// <summary>
        /// A pending SessionEntry under the id is replaced. An existing CachedSession under the
        /// same id makes Store throw.
        /// </summary>
        public static void Store(string id, CachedSession session) {
            lock (CacheLock) {
                object o = _cache[id];
                if (o == null) {
                    _cache.Add(id, session);
                } else if (o is CachedSession) {
                    throw new ArgumentException("This session was already added into session cache.");
                } else if (o is SessionEntry) {

                    // if waiting session is there, replace it
                    _cache[id] = session;
                } else {
                    throw new InvalidOperationException("The session cache contains an invalid object.");
                }
            }
        }

        public static void AddPending(string id) {
            lock (CacheLock) {
                // Hashtable.Add throws if the id is already present, whether it is pending or
                // stored.
                _cache.Add(id, new SessionEntry(id));
            }
        }

        public static CachedSession Get(string id) {
            // A pending entry fails the as-cast, so a pending id returns null just like a missing
            // one, and is not touched.
            CachedSession result = _cache[id] as CachedSession;
            if (result != null) result.Touch();
            return result;
        }

        public static string EncodeBase64(byte[] session_ID) {
            if (session_ID == null || session_ID.Length == 0) {
                return null;
            }

            // Trailing '=' padding is stripped. For example, 32 bytes encode to 44 characters
            // ending in one '=', which leaves 43.
            string result = Convert.ToBase64String(session_ID, 0, session_ID.Length).TrimEnd(new char[] { '=' });
            return result;
        }


        public static void RemoveStale() {
            lock (CacheLock) {

                int now = Environment.TickCount;
                // Subtracting TickCount values still gives the right elapsed time across the Int32
                // wraparound, as long as the gap stays under about 24.8 days.
                int dt = now - _lastRemoved;

                // if last cleanup was less than 60 seconds ago, cancel the cleanup
                if (dt < 60000) return;

                // if number of records is less than 100, no cleanup is necessary
                if (_cache.Count < 100) return;

                _lastRemoved = now;

                // Ids are collected first and removed afterward, because a Hashtable cannot be
                // changed while its Values are being enumerated.
                ArrayList list = new ArrayList();
                IEnumerator ie = _cache.Values.GetEnumerator();
                while (ie.MoveNext()) {
                    SessionEntry s = (SessionEntry)ie.Current;

                    // distance to last use
                    int d1 = now - s.LastUsed;

                    // Pending entries and stored sessions that were never fetched report UseCount
                    // 0 and get the 5-minute limit. Used sessions expire after 30 minutes idle or
                    // 24 hours after creation.
                    if (s.UseCount == 0) {
                        // if entry is never used and was last received over 5 minutes ago, delete it
                        if (d1 > 300000) {
                            list.Add(s.Id);
                        }
                    } else {

                        // if entry is used and was last used over 30 minutes ago, delete it
                        if (d1 > 1800000) {
                            list.Add(s.Id);
                            continue;
                        }

                        // distance to first use
                        int d2 = now - s.FirstUsed;

                        // if entry is used and was first used over 24 hours ago, delete it
                        if (d2 > 86400000) {
                            list.Add(s.Id);
                            continue;
                        }
                    }
                }

                string[] l = (string[])list.ToArray(typeof(string));
                for (int i = 0; i < l.Length; i++) {
                    _cache.Remove(l[i]);
                }
            }

        }

        private byte[] _ID;
        private byte[] _masterSecret;
        private Certificate _clientCertificate;
        private Certificate _serverCertificate;
        private int _preferredCipher;
        private int _useCount;

        public byte[] SessionId {
            get {
                return _ID;
            }
        }

        public byte[] MasterSecret {
            get {
                return _masterSecret;
            }
        }

        public Certificate ClientCertificate {
            get {
                return _clientCertificate;
            }
        }

        public Certificate ServerCertificate {
            get {
                return _serverCertificate;
            }
        }

        public int PreferredCipher {
            get {
                return _preferredCipher;
            }
        }

        public override void Touch() {
            // The counter is capped at Int32.MaxValue so it never wraps to a negative value.
            if (_useCount < Int32.MaxValue) _useCount++;
            base.Touch();
        }

        public override int UseCount {
            get {
                return _useCount;
            }
        }

        /// <summary>
        /// The use count starts at 0, so a session that is stored but never fetched falls under the
        /// shorter unused-entry rule in RemoveStale.
        /// </summary>
        public CachedSession(string id, byte[] ID, byte[] masterSecret, Certificate serverCertificate, Certificate clientCertificate, int preferredCipher) : base(id) {
            _ID = ID;
            _masterSecret = masterSecret;
            _serverCertificate = serverCertificate;
            _clientCertificate = clientCertificate;
            _preferredCipher = preferredCipher;
            _useCount = 0;
        }

     }
}

/*
 * Caches values per key for a time-to-live in milliseconds, using two dictionaries, current and
 * previous. Time is cut into generations of ttl length. Every public call except enumeration takes
 * the lock and calls Rotate first, which handles the dictionaries whenever the generation has
 * moved on. Lookups search current and then previous. A hit found in previous is moved into
 * current, and every hit has its access time refreshed, so entries that keep being used stay
 * available.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace przdo {
    internal sealed class lrggz<T0, T1> : IEnumerable<KeyValuePair<T0, T1>>, IEnumerable {
        private sealed class Entry {
            private long lastAccess;

            private T1 value;

            public T1 Value {
                get {
                    return value;
                }
                set {
                    this.value = value;
                }
            }

            public Entry(T1 value, Clock clock) {
                Value = value;
                Touch(clock);
            }

            /// <summary>
            /// Expired once more than ttl has passed since the last touch: touched at 1500 with ttl
            /// 1000, it is live at 2500 and expired at 2501.
            /// </summary>
            public bool IsExpired(int ttl, Clock clock) {
                return lastAccess + ttl < clock.Now;
            }

            public void Touch(Clock clock) {
                lastAccess = clock.Now;
            }
        }

        /// <summary>
        /// Milliseconds since construction or Reset, built up from Environment.TickCount deltas.
        /// </summary>
        private sealed class Clock {
            private long elapsed;

            private int lastTick;

            public long Now {
                get {
                    int previousTick = lastTick;
                    lastTick = Environment.TickCount;
                    // Casting the difference to uint keeps each step positive when TickCount wraps
                    // past int.MaxValue. Each read also advances lastTick, so reading Now has side
                    // effects.
                    elapsed += (uint)(lastTick - previousTick);
                    return elapsed;
                }
            }

            public Clock() {
                Reset();
            }

            public void Reset() {
                elapsed = 0L;
                lastTick = Environment.TickCount;
            }
        }

        private readonly object syncRoot = new object();

        private readonly int ttl;

        private readonly Clock clock;

        private Dictionary<T0, Entry> current;

        private Dictionary<T0, Entry> previous;

        private long generation;

        public int wohel {
            get {
                return ttl;
            }
        }

        /// <summary>
        /// ttl must be nonzero, because GetGeneration divides by it and already runs here.
        /// </summary>
        public lrggz(int ttl) {
            this.ttl = ttl;
            clock = new Clock();
            current = new Dictionary<T0, Entry>();
            previous = new Dictionary<T0, Entry>();
            generation = GetGeneration();
        }

        /// <summary>
        /// With ttl 1000 and 2600 ms elapsed, this gives generation 2.
        /// </summary>
        private long GetGeneration() {
            return clock.Now / wohel;
        }

        public T1 gcbil(T0 key, T1 value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                Rotate();
                // Expiry is not checked here, so a stale key still in previous is reused and
                // overwritten.
                Entry entry = Find(key, false);
                if (entry != null) {
                    entry.Value = value;
                }
                else {
                    current[key] = new Entry(value, clock);
                }

                return value;
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Returns default(T1) on a miss, which cannot be told apart from a stored default value;
        /// qabhf reports hits separately.
        /// </summary>
        public T1 yqdig(T0 key) {
            bool lockTaken = false;
            T1 result;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                Rotate();
                Entry entry = Find(key, true);
                result = ((entry != null) ? entry.Value : default(T1));
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(syncRoot);
                }
            }

            return result;
        }

        public bool qabhf(T0 key, out T1 value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                Rotate();
                Entry entry = Find(key, true);
                if (entry != null) {
                    value = entry.Value;
                    return true;
                }

                value = default(T1);
                return false;
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Empties both dictionaries but leaves the clock and generation as they are.
        /// </summary>
        public void agmha() {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                previous.Clear();
                current.Clear();
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(syncRoot);
                }
            }
        }

        private void Rotate() {
            long now = GetGeneration();
            if (now == generation) {
                return;
            }

            previous.Clear();
            // Only a step of exactly one generation passes both dictionaries to xrpcj.qnnus. A
            // larger gap clears current as well.
            if (now == generation + 1) {
                xrpcj.qnnus<Dictionary<T0, Entry>>(ref previous, ref current);
            }
            else {
                current.Clear();
            }

            generation = now;
        }

        /// <summary>
        /// Entries in current are never checked for expiry. A previous entry can be rejected as
        /// expired only when checkExpiry is set.
        /// </summary>
        private Entry Find(T0 key, bool checkExpiry) {
            Entry entry = Lookup(current, key, false);
            if (entry != null) {
                return entry;
            }

            entry = Lookup(previous, key, checkExpiry);
            if (entry != null) {
                // The hit is moved from previous into current.
                previous.Remove(key);
                current[key] = entry;
            }

            return entry;
        }

        private Entry Lookup(Dictionary<T0, Entry> entries, T0 key, bool checkExpiry) {
            Entry value;
            if (!entries.TryGetValue(key, out value)) {
                return null;
            }

            // An expired entry is removed as soon as it is found. Any hit is touched, which
            // restarts its ttl.
            if (checkExpiry && value.IsExpired(wohel, clock)) {
                entries.Remove(key);
                return null;
            }

            value.Touch(clock);
            return value;
        }

        /// <summary>
        /// Yields only entries in current, without the lock, Rotate or expiry checks, so values
        /// held only in previous are not listed.
        /// </summary>
        public IEnumerator<KeyValuePair<T0, T1>> GetEnumerator() {
            foreach (KeyValuePair<T0, Entry> item in current) {
                KeyValuePair<T0, Entry> keyValuePair = item;
                yield return new KeyValuePair<T0, T1>(keyValuePair.Key, keyValuePair.Value.Value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}

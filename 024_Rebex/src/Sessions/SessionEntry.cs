namespace Sessions {
    using System;

    /// <summary>
    /// Pending placeholder in the session cache. It records tick counts that the stale-entry sweep
    /// compares with Environment.TickCount.
    /// </summary>
    internal class SessionEntry {
        private string _id;
        private int _lastUsed;

        /// <summary>
        /// Tick count of adding the session into the session cache.
        /// </summary>
        public int _firstUsed;

        public string Id {
            get {
                return _id;
            }
        }

        public int LastUsed {
            get {
                return _lastUsed;
            }
        }

        public int FirstUsed {
            get {
                return _firstUsed;
            }
        }

        /// <summary>
        /// This method is called when the session is being used.
        /// </summary>
        public virtual void Touch() {
            _lastUsed = Environment.TickCount;
        }

        public virtual int UseCount {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Both timestamps start equal, so an entry that is never touched is aged from when it was
        /// created.
        /// </summary>
        public SessionEntry(string id) {
            _id = id;
            _lastUsed = _firstUsed = Environment.TickCount;
        }

    }
}

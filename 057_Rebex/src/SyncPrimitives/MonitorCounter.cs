using System;
using System.Threading;

namespace SyncPrimitives
{
    /// <summary>
    /// Counter of monitor counts that uses a thread synchronization lock to protect its value.
    /// </summary>
    class MonitorCounter
    {
        private long _value;
        private readonly object _sync = new object();

        /// <summary>
        /// The value of the counter.
        /// </summary>
        public long Value
        {
            get
            {
                // A 64-bit read is not atomic on 32-bit platforms; the lock prevents seeing half
                // an update.
                lock (_sync)
                    return _value;
            }
        }

        /// <summary>
        /// Increments the value.
        /// </summary>
        public void Increment()
        {
            lock (_sync)
                _value++;
        }

        /// <summary>
        /// Returns when the value is different than the specified one,
        /// or if the request is timed-out.
        /// </summary>
        /// <param name="value">The original (invalid) value.</param>
        /// <param name="msTimeout">The maximum amount of time to wait for.</param>
        /// <returns>Whether the method returned due to a change in the original value.</returns>
        public bool WaitForChange(long value, int msTimeout)
        {
            int deadline = Environment.TickCount + msTimeout;
            // With msTimeout zero or negative the loop never runs, so false is returned even if
            // the value already differs.
            while (Environment.TickCount < deadline)
            {
                // Held only for the compare, so Increment can run while this thread sleeps.
                lock (_sync)
                {
                    if (_value != value)
                        return true;
                }
                Thread.Sleep(1); // avoid idle CPU loop
            }
            return false;
        }
    }
}

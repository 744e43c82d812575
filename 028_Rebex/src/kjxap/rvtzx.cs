/*
 * Implements IAsyncResult for a reader that waits on pushed data. Begin records the target buffer
 * and arms the slot. Deliver copies incoming bytes into that buffer and sets the event. End blocks
 * on the event and returns the count. Calls must come in the order Begin, then Deliver (possibly
 * after a wait), then End; a second Begin before End throws.
 */
using System;
using System.Threading;

namespace kjxap
{
    /// <summary>
    /// Single reusable read slot. One read at a time is filled by at most one delivery, and
    /// IsCompleted is true once data has arrived for the current read.
    /// </summary>
    internal class rvtzx : IAsyncResult
    {
        private readonly object syncRoot;

        private readonly ManualResetEvent completedEvent;

        private byte[] buffer;

        private int offset;

        private int remaining;

        private int bytesRead;

        private object state;

        private AsyncCallback callback;

        /// <summary>
        /// True between End and the next Begin; Begin and End each check it to refuse out-of-order
        /// calls.
        /// </summary>
        private bool idle;

        /// <summary>
        /// Set by Begin and cleared by the first Deliver, so later deliveries for the same read
        /// copy nothing and return 0.
        /// </summary>
        private bool waitingForData;

        public rvtzx()
        {
            this.idle = true;
            this.syncRoot = new object();
            this.completedEvent = new ManualResetEvent(false);
        }

        public void Begin(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            lock (this.syncRoot)
            {
                if (!this.idle)
                {
                    throw new InvalidOperationException("Another read operation is pending.");
                }
                // The event is reset here rather than in End, so it stays signalled after End
                // until the next read starts.
                this.completedEvent.Reset();
                this.idle = false;
                this.buffer = buffer;
                this.offset = offset;
                this.remaining = count;
                this.bytesRead = 0;
                this.callback = callback;
                this.state = state;
                this.waitingForData = true;
            }
        }

        public int Deliver(byte[] data, int offset, int count)
        {
            lock (this.syncRoot)
            {
                if (!this.waitingForData)
                {
                    return 0;
                }
                this.waitingForData = false;
            }
            // Only what fits is copied: delivering 10 bytes to a read of 4 copies 4 and returns 4,
            // which tells the sender that 6 were not taken.
            int copied = Math.Min(this.remaining, count);
            Array.Copy(data, offset, this.buffer, this.offset, copied);
            this.offset += copied;
            this.remaining -= copied;
            this.bytesRead += copied;
            this.completedEvent.Set();
            if (this.callback != null)
            {
                // The callback runs on the delivering thread, after the event is set, so the
                // callback may already call End without blocking.
                this.callback(this);
            }
            return copied;
        }

        public int End()
        {
            if (this.idle)
            {
                throw new InvalidOperationException("EndReceive already called.");
            }
            // Blocks until a Deliver sets the event, including the zero-byte delivery that cnhfm
            // uses to signal closure.
            this.completedEvent.WaitOne();
            this.idle = true;
            return this.bytesRead;
        }

        object IAsyncResult.AsyncState
        {
            get
            {
                return this.state;
            }
        }

        WaitHandle IAsyncResult.AsyncWaitHandle
        {
            get
            {
                return this.completedEvent;
            }
        }

        bool IAsyncResult.CompletedSynchronously
        {
            get
            {
                return false;
            }
        }

        bool IAsyncResult.IsCompleted
        {
            get
            {
                return !this.waitingForData;
            }
        }
    }
}

/*
 * Tracks one asynchronous read at a time. Begin arms it with a target buffer, Deliver fills it
 * from one incoming chunk and signals completion, and End waits for that signal and returns the
 * byte count. ended starts true so the first Begin succeeds, and Begin throws until End has run
 * for the previous read.
 */
using System;
using System.Threading;

namespace wvwnv
{
    internal class ReadRequest : IAsyncResult
    {
        private readonly object syncRoot;
        private readonly ManualResetEvent completedEvent;
        private byte[] buffer;
        private int offset;
        private int remaining;
        private int bytesRead;
        private object asyncState;
        private AsyncCallback callback;
        private bool ended;
        private bool pending;

        public ReadRequest()
        {
            ended = true;
            syncRoot = new object();
            completedEvent = new ManualResetEvent(false);
        }

        public void Begin(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            lock (syncRoot)
            {
                if (!ended)
                {
                    throw new InvalidOperationException("Another read operation is pending.");
                }
                completedEvent.Reset();
                ended = false;
                this.buffer = buffer;
                this.offset = offset;
                remaining = count;
                bytesRead = 0;
                this.callback = callback;
                asyncState = state;
                pending = true;
            }
        }

        /// <summary>
        /// Only the first delivery after Begin is taken, and later ones return 0 without copying. A
        /// 100-byte chunk into a 40-byte read copies 40 and completes the read, and a zero-count
        /// chunk completes it with 0.
        /// </summary>
        public int Deliver(byte[] data, int dataOffset, int dataCount)
        {
            lock (syncRoot)
            {
                if (!pending)
                {
                    return 0;
                }
                // pending is cleared under the lock before copying, so two concurrent deliveries
                // cannot both write into the buffer.
                pending = false;
            }
            int length = Math.Min(remaining, dataCount);
            Array.Copy(data, dataOffset, buffer, offset, length);
            offset += length;
            remaining -= length;
            bytesRead += length;
            completedEvent.Set();
            if (callback != null)
            {
                callback(this);
            }
            return length;
        }

        /// <summary>
        /// Throws when no read has begun or End already ran for it; otherwise it blocks on the
        /// event until Deliver has run.
        /// </summary>
        public int End()
        {
            if (ended)
            {
                throw new InvalidOperationException("EndReceive already called.");
            }
            completedEvent.WaitOne();
            ended = true;
            return bytesRead;
        }

        object IAsyncResult.AsyncState
        {
            get
            {
                return asyncState;
            }
        }

        WaitHandle IAsyncResult.AsyncWaitHandle
        {
            get
            {
                return completedEvent;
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
                // This reports whether data has arrived for the current read.
                return !pending;
            }
        }
    }
}

/*
 * Holds a single outstanding read that another thread completes by pushing data in. Begin records
 * the target buffer and resets the wait handle, Deliver copies one chunk into the buffer and
 * signals, and End blocks on the handle and returns the byte count. Begin is refused until End has
 * consumed the previous read, and Deliver fills a read at most once.
 */
using System;
using System.Threading;

namespace Rebex.Net.Servers.Core
{
    internal class AsyncReadRequest : IAsyncResult
    {
        private readonly object syncObject;

        private readonly ManualResetEvent asyncWaitHandle;


        private byte[] data;
        private int dataOffset;
        private int count;
        private int totalRead;


        private object state;
        private AsyncCallback cb;
        private bool wasWaitRead;
        private bool isRunning;
        public AsyncReadRequest()
        {
            // Starts as if a previous read had already been ended, so the first Begin is allowed.
            this.wasWaitRead = true;
            this.syncObject = new Object();
            this.asyncWaitHandle = new ManualResetEvent(false);
        }
        public void Begin(byte[] buffer, int offset, int count, AsyncCallback cb, object state)
        {
            bool lockTaken = false;
            object rsyncObject = null;
            try
            {
                Monitor.Enter(rsyncObject = this.syncObject, ref lockTaken);
                {
                    if (!wasWaitRead)
                    {
                        throw new InvalidOperationException("Another read operation is pending.");
                    }

                    // always reset the event - no further checks with quick return
                    bool isReseted = asyncWaitHandle.Reset();

                    // initialize the pending read
                    wasWaitRead = false;

                    this.data = buffer;
                    this.dataOffset = offset;
                    this.count = count;
                    this.totalRead = 0;
                    this.cb = cb;
                    this.state = state;

                    isRunning = true;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(rsyncObject);
                }
            }
        }

        /// <summary>
        /// Copies up to the requested count from one chunk and returns how many bytes it took; e.g.
        /// a 100-byte read offered 250 bytes takes 100, and the caller keeps 150. With no read
        /// pending it takes nothing and returns 0.
        /// </summary>
        public int Deliver(byte[] buffer, int pos, int count)
        {
            object rsyncObject = null;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(rsyncObject = this.syncObject, ref lockTaken);
                if (!isRunning)
                {
                    return 0;
                }
                // Clearing isRunning under the lock claims the request, so two concurrent
                // deliveries cannot both complete it; the copy then runs unlocked.
                isRunning = false;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(rsyncObject);
                }
            }
            int copyLength = Math.Min(this.count, count);
            Array.Copy(buffer, pos, this.data, this.dataOffset, copyLength);
            this.dataOffset += copyLength;
            this.count -= copyLength;
            totalRead += copyLength;


            // wake up EndRead() thread
            bool isSet = asyncWaitHandle.Set();

            // signalize read completion
            if (cb != null)
            {
                // The callback runs on the delivering thread, after the wait handle is set.
                cb(this);
            }

            return copyLength;

        }

        /// <summary>
        /// Blocks until Deliver has run for the current read and returns the bytes copied, which is
        /// 0 for an empty delivery; calling it again without a Begin in between throws.
        /// </summary>
        public int End()
        {
            if (this.wasWaitRead)
                throw new InvalidOperationException("EndReceive already called.");
            this.asyncWaitHandle.WaitOne();
            this.wasWaitRead = true;

            return this.totalRead;
        }


        #region Properties required by IAsyncResult

        object IAsyncResult.AsyncState
        {
            get { return this.state; }
        }

        System.Threading.WaitHandle IAsyncResult.AsyncWaitHandle
        {
            get { return this.asyncWaitHandle; }
        }

        bool IAsyncResult.CompletedSynchronously
        {
            get { return false; }
        }

        bool IAsyncResult.IsCompleted
        {
            // Also true before any Begin, since isRunning starts false.
            get { return !this.isRunning; }
        }

        #endregion
    }
}

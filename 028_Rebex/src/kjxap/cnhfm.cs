/*
 * Adapts a channel to a read/write Stream. Data pushed in through the chzmq members goes to a
 * single rvtzx read slot, while Write sends bytes straight to the channel. Read blocks until a
 * delivery or a closure fills the slot, and only one read can be outstanding at a time. The stream
 * closes either through Close or through the channel's close notifications. Closing marks it
 * closed, wakes any waiting reader with zero bytes and makes later deliveries throw. Seeking,
 * Length and Position are not supported.
 */
using System;
using System.IO;

namespace kjxap
{
    internal class cnhfm : Stream, chzmq
    {
        private readonly zxzkn channel;

        private readonly string name;

        private bool closed;

        /// <summary>
        /// One object reused for every read. BeginRead returns this same object as the
        /// IAsyncResult, so EndRead accepts only this object.
        /// </summary>
        private rvtzx pendingRead;

        int chzmq.zciws
        {
            get
            {
                return 0;
            }
        }

        bool chzmq.hyruu
        {
            get
            {
                return this.closed;
            }
        }

        public cnhfm(zxzkn channel, string name)
        {
            this.channel = channel;
            // A null name becomes an empty string, so hcbfc never returns null.
            this.name = (name ?? "");
            this.pendingRead = new rvtzx();
        }

        /// <summary>
        /// Hands incoming bytes to the waiting read and returns how many were copied. That is zero
        /// when no read is waiting, and never more than the reader asked for: 100 bytes offered to
        /// a 40-byte read returns 40.
        /// </summary>
        int chzmq.jmxyb(byte[] buffer, int offset, int count)
        {
            if (this.closed)
            {
                throw new InvalidOperationException("Unable to send data over a closed channel.");
            }
            return this.pendingRead.Deliver(buffer, offset, count);
        }

        /// <summary>
        /// Only data type -1 is accepted, and any other type is rejected before the closed check.
        /// </summary>
        int chzmq.vunhy(int dataType, byte[] buffer, int offset, int count)
        {
            if (dataType != -1)
            {
                throw new InvalidOperationException("Unable to send this data type.");
            }
            if (this.closed)
            {
                throw new InvalidOperationException("Unable to send data over a closed channel.");
            }
            return this.pendingRead.Deliver(buffer, offset, count);
        }

        void chzmq.nfldd()
        {
        }

        /// <summary>
        /// Both channel-driven close notifications ignore their details and only mark the stream
        /// closed, without calling back into the channel.
        /// </summary>
        void chzmq.fstll(int? status)
        {
            this.MarkClosed();
        }

        void chzmq.whhrv()
        {
            this.MarkClosed();
        }

        public override void Close()
        {
            // Unlike the channel-driven close paths, a local Close also calls usgfg on the channel
            // before marking the stream closed.
            this.channel.usgfg();
            this.MarkClosed();
        }

        private void MarkClosed()
        {
            this.closed = true;
            // Completes a waiting read with zero bytes so that its reader sees the end of the stream.
            this.pendingRead.Deliver(new byte[0], 0, 0);
            base.Close();
        }

        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            this.pendingRead.Begin(buffer, offset, count, callback, state);
            return this.pendingRead;
        }

        public override int EndRead(IAsyncResult asyncResult)
        {
            if (asyncResult != this.pendingRead)
            {
                throw new InvalidOperationException("Invalid asynchronous request.");
            }
            return this.pendingRead.End();
        }

        /// <summary>
        /// A synchronous read built on the asynchronous slot: it starts a read, then blocks in End
        /// until a delivery or a closure arrives. It returns 0 after closure, or for a zero-length
        /// request.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            this.BeginRead(buffer, offset, count, null, null);
            return this.EndRead(this.pendingRead);
        }

        /// <summary>
        /// Writes are not buffered; each call goes straight to the channel's zmavy, so Flush has
        /// nothing to do.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            this.channel.zmavy(buffer, offset, count);
        }

        string chzmq.hcbfc
        {
            get
            {
                return this.name;
            }
        }

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        public override void Flush()
        {
        }

        public override long Length
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override long Position
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }
}

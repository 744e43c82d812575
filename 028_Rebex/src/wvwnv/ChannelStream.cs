/*
 * Adapts a channel to a Stream. Data that arrives through the udegh methods ulkao and wtuem is
 * copied into the stream's single ReadRequest. Read blocks on that request until data or end of
 * stream arrives. Write passes bytes straight to the izjmk channel's lmdvr. Incoming data is taken
 * only while a read is waiting, so those calls return how many bytes were taken, which is zero
 * when no read is waiting.
 */
using System;
using System.IO;

namespace wvwnv
{
    internal class ChannelStream : Stream, udegh
    {
        private readonly izjmk channel;
        private readonly string name;
        private bool closed;
        private ReadRequest readRequest;

        public ChannelStream(izjmk channel, string name)
        {
            this.channel = channel;
            this.name = name ?? "";
            readRequest = new ReadRequest();
        }

        int udegh.mmgqm
        {
            get
            {
                return 0;
            }
        }

        bool udegh.fmrzs
        {
            get
            {
                return closed;
            }
        }

        /// <summary>
        /// Returns the number of bytes copied into the waiting read, at most that read's remaining
        /// count; the return value tells the caller how much of its data was taken.
        /// </summary>
        int udegh.ulkao(byte[] buffer, int offset, int count)
        {
            if (closed)
            {
                throw new InvalidOperationException("Unable to send data over a closed channel.");
            }
            return readRequest.Deliver(buffer, offset, count);
        }

        /// <summary>
        /// Only data type -1 is accepted, and other values throw before the closed check runs.
        /// </summary>
        int udegh.wtuem(int dataType, byte[] buffer, int offset, int count)
        {
            if (dataType != -1)
            {
                throw new InvalidOperationException("Unable to send this data type.");
            }
            if (closed)
            {
                throw new InvalidOperationException("Unable to send data over a closed channel.");
            }
            return readRequest.Deliver(buffer, offset, count);
        }

        void udegh.jnahd()
        {
        }

        void udegh.tpiek(int? exitCode)
        {
            MarkClosed();
        }

        void udegh.bcyvb()
        {
            MarkClosed();
        }

        /// <summary>
        /// Tells the channel through zsgkp before this side is marked closed. MarkClosed can also
        /// run from tpiek or bcyvb, and each run completes whatever read is then waiting with zero
        /// bytes.
        /// </summary>
        public override void Close()
        {
            channel.zsgkp();
            MarkClosed();
        }

        private void MarkClosed()
        {
            closed = true;
            // Completes a waiting read with zero bytes so that its reader sees the end of the stream.
            readRequest.Deliver(new byte[0], 0, 0);
            base.Close();
        }

        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            readRequest.Begin(buffer, offset, count, callback, state);
            return readRequest;
        }

        /// <summary>
        /// Only the stream's own ReadRequest is accepted, and End blocks until Deliver has run for
        /// that read.
        /// </summary>
        public override int EndRead(IAsyncResult asyncResult)
        {
            if (asyncResult != readRequest)
            {
                throw new InvalidOperationException("Invalid asynchronous request.");
            }
            return readRequest.End();
        }

        /// <summary>
        /// Arms the request, then blocks in EndRead until the channel delivers data or closes. One
        /// delivery completes the read, so it can return fewer bytes than count, and it returns 0
        /// at end of stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            BeginRead(buffer, offset, count, null, null);
            return EndRead(readRequest);
        }

        /// <summary>
        /// Outgoing bytes skip the read path and are handed to the channel's lmdvr.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            channel.lmdvr(buffer, offset, count);
        }

        string udegh.trphk
        {
            get
            {
                return name;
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

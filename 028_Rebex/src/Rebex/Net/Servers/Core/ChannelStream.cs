/*
 * Exposes a JHN session channel as a Stream. Bytes written to the stream go to the JHN's Receive,
 * and bytes the JHN sends come out of Read. A send completes the pending read through one reused
 * AsyncReadRequest, so it is accepted only while a reader has a read posted and returns 0
 * otherwise. Closing completes any waiting read with zero bytes.
 */
using System;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
    internal class ChannelStream : System.IO.Stream, IHN
    {
        private readonly JHN sessionChannel;

        private bool isClosed;

        private AsyncReadRequest asyncRequestWrapper;


        private readonly string name;


        public ChannelStream(JHN sessionChannel, string name)
        {
            this.sessionChannel = sessionChannel;

            this.name = name ?? "";

            this.asyncRequestWrapper = new AsyncReadRequest();
        }


        #region Read / Write

        int IHN.MaximumDataTypeLength
        {
            get { return 0; }
        }

        bool IHN.IsClosed
        {
            get { return this.isClosed; }
        }

        /// <summary>
        /// Returns the bytes taken by the pending read, at most the count that read asked for, and
        /// 0 when no read is posted, so a caller must retry the remainder.
        /// </summary>
        int IHN.Send(byte[] buffer, int offset, int count)
        {
            if (this.isClosed)
                throw new InvalidOperationException("Unable to send data over a closed channel.");

            return this.asyncRequestWrapper.Deliver(buffer, offset, count);
        }

        int IHN.Send(int dataType, byte[] buffer, int offset, int count)
        {
            // Only data type -1 is accepted; any other value throws before the closed check.
            if (dataType != -1)
                throw new System.InvalidOperationException("Unable to send this data type.");

            if (this.isClosed)
                throw new System.InvalidOperationException("Unable to send data over a closed channel.");

            return this.asyncRequestWrapper.Deliver(buffer, offset, count);
        }

        void IHN.UrgentSend()
        {
        }

        /// <summary>
        /// Disconnect and reset from the session both just mark the stream closed.
        /// </summary>
        void IHN.SessionDisconnect(System.Nullable<int> code)
        {
            this.MarkClosed();
        }

        void IHN.SessionReset()
        {
            this.MarkClosed();
        }

        public override void Close()
        {
            // The session channel is notified before the stream closes locally.
            this.sessionChannel.ChannelClosed();
            this.MarkClosed();
        }

        private void MarkClosed()
        {
            this.isClosed = true;
            // Completes a waiting read with zero bytes so that its reader sees the end of the stream.
            this.asyncRequestWrapper.Deliver(new byte[0], 0, 0);
            base.Close();
        }

        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            // store arguments for the incoming data and return the wrapper
            asyncRequestWrapper.Begin(buffer, offset, count, callback, state);
            return asyncRequestWrapper;
        }

        public override int EndRead(IAsyncResult asyncResult)
        {
            // check IAsyncResult and that sending is not pending
            if (asyncResult != asyncRequestWrapper)
                throw new InvalidOperationException("Invalid asynchronous request.");

            // wait for the incoming data (if not received yet) and return
            return asyncRequestWrapper.End();

        }

        /// <summary>
        /// Synchronous read: it posts the read and blocks until a send delivers data, returning 0
        /// if the stream closes while it waits.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            BeginRead(buffer, offset, count, null, null);
            return EndRead(asyncRequestWrapper);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Written bytes are fed to the session channel as if they had arrived from the peer.
            sessionChannel.Receive(buffer, offset, count);
        }

        string IHN.Name
        {
            get { return this.name; }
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

        /// <summary>
        /// Writes go straight to the session channel, so there is nothing to flush.
        /// </summary>
        public override void Flush()
        {
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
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

        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

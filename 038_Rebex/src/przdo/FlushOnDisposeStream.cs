/*
 * Wraps a stream so that, once data has been written or its length changed, a callback receives
 * the wrapper's state object when the rgfrx override runs. Reads, seeks, position and length pass
 * straight to the source stream, while Write, WriteByte, BeginWrite and SetLength first set a
 * pending flag. rgfrx then rewinds a seekable stream, invokes the callback once, disposes the
 * source only if the state asks for it, and calls the base implementation.
 */
namespace przdo
{
    using System;
    using System.IO;

    internal class FlushOnDisposeStream : rxelc
    {
        /// <summary>
        /// Guards only the isDisposing/isDisposed pair, so the body of rgfrx runs once even when it
        /// is called twice or from two threads.
        /// </summary>
        private readonly object syncRoot;
        private readonly zbwdn writeMetaState;
        private readonly itsro flushBufferCallback;
        private readonly Stream sourceStream;
        private bool isDisposing;
        private bool isDisposed;
        /// <summary>
        /// Set by every mutating call and cleared in rgfrx, so the callback fires only if something
        /// was written or the length changed.
        /// </summary>
        private bool isFlushDue;

        public FlushOnDisposeStream(Stream sourceStream, zbwdn writeMetaState, itsro flushBufferCallback)
        {
            if (writeMetaState == null)
            {
                throw new ArgumentNullException(bg.ck(11264));
            }

            if (flushBufferCallback == null)
            {
                throw new ArgumentNullException(bg.ck(38327));
            }

            if (sourceStream == null)
            {
                throw new ArgumentNullException(bg.ck(45585));
            }

            this.sourceStream = sourceStream;
            this.writeMetaState = writeMetaState;
            this.flushBufferCallback = flushBufferCallback;
            this.isDisposed = false;

            this.isFlushDue = false;
            this.isDisposing = false;
            this.syncRoot = new object();
        }

        /// <summary>
        /// Derives the state object from the source via zbwdn.ayuco, then goes through the null
        /// checks of the main constructor.
        /// </summary>
        public FlushOnDisposeStream(Stream sourceStream, itsro flushBufferCallback)
            : this(sourceStream, zbwdn.ayuco(sourceStream), flushBufferCallback)
        {
        }

        public override bool CanRead => this.sourceStream.CanRead;

        public override bool CanSeek => this.sourceStream.CanSeek;

        public override bool CanWrite => this.sourceStream.CanWrite;

        public override long Length => this.sourceStream.Length;

        public override long Position
        {
            get => this.sourceStream.Position;
            set => this.sourceStream.Position = value;
        }

        public override void Flush()
        {
            this.sourceStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return this.sourceStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            // The flag is set before the call, so the callback still runs in rgfrx even if
            // SetLength throws.
            this.MarkAsFlushDue();
            this.sourceStream.SetLength(value);
        }

        /// <summary>
        /// Reads do not set the flag, so a stream that is only read never triggers the callback.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            return this.sourceStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            this.MarkAsFlushDue();
            this.sourceStream.Write(buffer, offset, count);
        }

        public override void WriteByte(byte value)
        {
            this.MarkAsFlushDue();
            base.WriteByte(value);
        }

        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            this.MarkAsFlushDue();
            return base.BeginWrite(buffer, offset, count, callback, state);
        }

        protected override void rgfrx()
        {
            lock (this.syncRoot)
            {
                // A repeated or concurrent call returns here, so the callback and the source
                // disposal happen at most once.
                if (this.isDisposed || this.isDisposing)
                {
                    return;
                }

                this.isDisposing = true;
            }

            try
            {
                if (this.isFlushDue)
                {
                    // Rewinds before the callback so it sees the data from the start. Only a
                    // seekable source is rewound, because setting Position on a non-seekable stream
                    // normally throws.
                    if (this.CanSeek)
                    {
                        this.Position = 0;
                    }

                    this.flushBufferCallback.fhoqm(this.writeMetaState);
                    this.isFlushDue = false;
                }

                // The source is disposed only when the state's zxxlk flag is true; otherwise the
                // source stream is left open.
                if (this.writeMetaState.zxxlk)
                {
                    this.sourceStream.Dispose();
                }

                base.rgfrx();
            }
            finally
            {
                // Runs even when the callback throws, so the wrapper still counts as disposed and
                // a later call does not retry the callback.
                lock (this.syncRoot)
                {
                    this.isDisposed = true;
                    this.isDisposing = false;
                }
            }
        }

        private void MarkAsFlushDue()
        {
            this.isFlushDue = true;
        }
    }
}

/*
 * A stream that forwards each member to an inner stream. When disposed, it drops its reference to
 * the inner stream and closes it unless it was built to leave it open; CreateNonClosing builds the
 * leave-open form used by AsNonClosing. Asynchronous read and write support is copied from the
 * inner stream at construction, so AsyncStreamExtensions takes the same synchronous or
 * asynchronous path for the wrapper as for the inner stream. Once jemsa or qnymn has run, each
 * member that reaches the inner stream throws ObjectDisposedException.
 */
using hyohg = System.Threading.CancellationToken;
using uasit = System.Threading.Tasks.Task;
using System;
using System.IO;

namespace idwzl
{
    internal class WrapperStream : bvjkk, mwmwl, amanb
    {
        readonly bool leaveOpen;
        Stream innerStream;
        readonly bool asyncReadSupported;
        readonly bool asyncWriteSupported;

        protected WrapperStream(Stream inner, bool leaveOpen)
        {
            if (inner == null)
                throw new ArgumentNullException(nameof(inner));
            innerStream = inner;
            this.leaveOpen = leaveOpen;

            var readerStream = inner as mwmwl;
            // Captured once here, so a later change in the inner stream's reported support is not
            // seen by the wrapper.
            asyncReadSupported = readerStream != null && readerStream.lhaqz;

            var writerStream = inner as amanb;
            asyncWriteSupported = writerStream != null && writerStream.dyzow;
        }

        internal static Stream CreateNonClosing(Stream stream)
        {
            return new WrapperStream(stream, true);
        }

        protected void ThrowIfDisposed()
        {
            EnsureOpen();
        }

        protected Stream EnsureOpen()
        {
            // The field is read once into a local, so the null check and the returned reference
            // refer to the same stream.
            var inner = innerStream;
            if (inner == null)
                throw new ObjectDisposedException(null, "Cannot access a closed stream.");
            return inner;
        }

        public override bool CanRead
        {
            get { return EnsureOpen().CanRead; }
        }

        public override bool CanSeek
        {
            get { return EnsureOpen().CanSeek; }
        }

        public override bool CanWrite
        {
            get { return EnsureOpen().CanWrite; }
        }

        bool mwmwl.lhaqz
        {
            get { return asyncReadSupported; }
        }

        bool amanb.dyzow
        {
            get { return asyncWriteSupported; }
        }

        public override void Flush()
        {
            EnsureOpen().Flush();
        }

        public override long Length
        {
            get { return EnsureOpen().Length; }
        }

        public override long Position
        {
            get
            {
                return EnsureOpen().Position;
            }
            set
            {
                var inner = EnsureOpen();
                inner.Position = value;
                // The inner stream is flushed right after it is repositioned; Seek below does the
                // same.
                inner.Flush();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return EnsureOpen().Read(buffer, offset, count);
        }

        public virtual System.Threading.Tasks.Task<int> narmr(byte[] buffer, int offset, int count, hyohg cancellationToken)
        {
            // Forwards through the same helper to the inner stream, which uses its asynchronous
            // read when it advertises one and a synchronous read otherwise.
            return AsyncStreamExtensions.ReadBytesAsync(EnsureOpen(), buffer, offset, count, cancellationToken);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            var inner = EnsureOpen();
            long result = inner.Seek(offset, origin);
            inner.Flush();
            return result;
        }

        public override void SetLength(long value)
        {
            EnsureOpen().SetLength(value);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            EnsureOpen().Write(buffer, offset, count);
        }

        public virtual uasit WriteAsync(byte[] buffer, int offset, int count, hyohg cancellationToken)
        {
            return AsyncStreamExtensions.WriteBytesAsync(EnsureOpen(), buffer, offset, count, cancellationToken);
        }

        protected override void jemsa()
        {
            var inner = innerStream;
            if (inner == null)
                return;

            // Clearing the field first makes later calls fail in EnsureOpen and makes a second
            // disposal return at once, even when the inner stream is left open.
            innerStream = null;
            if (leaveOpen)
                return;

            inner.Close();
        }

        protected override async System.Threading.Tasks.Task<bool> qnymn()
        {
            var inner = innerStream;
            if (inner == null)
                return true;

            innerStream = null;
            if (leaveOpen)
                return true;

            // Uses the inner stream's asynchronous disposal when it implements dfofa, and
            // otherwise closes it synchronously; every path returns true.
            var asyncDisposable = inner as dfofa;
            if (asyncDisposable != null)
            {
                await asyncDisposable.fjvuz().ConfigureAwait(false);
            }
            else
            {
                inner.Close();
            }

            return true;
        }
    }
}

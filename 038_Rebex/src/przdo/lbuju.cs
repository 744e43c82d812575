using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
    /// <summary>
    /// Manages <see cref="System.IO.Stream" /> as <see cref="rxelc" />.
    /// </summary>
    internal class lbuju : rxelc
    {
        private readonly bool leaveOpen;
        private Stream baseStream;

        /// <summary>
        /// Initializes a new instance of the <see cref="lbuju" /> class.
        /// </summary>
        /// <param name="stream">Stream to encapsulate.</param>
        /// <param name="leaveOpen">Whether the underlying stream should be left open
        /// when this instance is disposed.</param>
        protected lbuju(Stream stream, bool leaveOpen)
        {
            // A null stream is rejected here, because a null baseStream is how the rest of the
            // class marks a disposed instance.
            if (stream == null)
                throw new ArgumentNullException(bg.ck(22852));

            baseStream = stream;
            this.leaveOpen = leaveOpen;
        }

        /// <summary>
        /// Gets an <see cref="rxelc" /> backed by a given stream.
        /// </summary>
        /// <param name="stream">The <see cref="System.IO.Stream" /> to encapsulate.</param>
        /// <returns>An <see cref="rxelc" /> backed by a given <see cref="System.IO.Stream" />.</returns>
        internal static Stream jaasi(Stream stream)
        {
            // Wrapping with leaveOpen set means disposing the wrapper never closes the caller's
            // stream.
            return new lbuju(stream, true);
        }

        /// <summary>
        /// Throws exception if the object is disposed.
        /// </summary>
        protected void karqo()
        {
            tymbw();
        }

        /// <summary>
        /// Throws exception if the object is disposed and returns contained Stream.
        /// </summary>
        /// <returns>Underlying stream.</returns>
        protected Stream tymbw()
        {
            Stream innerStream = baseStream;
            // Every member goes through this check, so any use after disposal throws
            // ObjectDisposedException instead of a null reference error.
            if (innerStream == null)
                throw new ObjectDisposedException(null, bg.ck(35235));

            return innerStream;
        }

        /// <inheritdoc />
        public override bool CanRead
        {
            get { return tymbw().CanRead; }
        }

        /// <inheritdoc />
        public override bool CanSeek
        {
            get { return tymbw().CanSeek; }
        }

        /// <inheritdoc />
        public override bool CanWrite
        {
            get { return tymbw().CanWrite; }
        }

        /// <inheritdoc />
        public override void Flush()
        {
            tymbw().Flush();
        }

        /// <inheritdoc />
        public override long Length
        {
            get { return tymbw().Length; }
        }

        /// <inheritdoc />
        public override long Position
        {
            get { return tymbw().Position; }
            set { tymbw().Position = value; }
        }

        /// <inheritdoc />
        public override int Read(byte[] buffer, int offset, int count)
        {
            return tymbw().Read(buffer, offset, count);
        }

        /// <inheritdoc />
        public override Task<int> ReadAsync(byte[] buffer, int offset, int count,
            CancellationToken cancellationToken)
        {
            return tymbw().ReadAsync(buffer, offset, count, cancellationToken);
        }

        /// <inheritdoc />
        public override long Seek(long offset, SeekOrigin origin)
        {
            return tymbw().Seek(offset, origin);
        }

        /// <inheritdoc />
        public override void SetLength(long value)
        {
            tymbw().SetLength(value);
        }

        /// <inheritdoc />
        public override void Write(byte[] buffer, int offset, int count)
        {
            tymbw().Write(buffer, offset, count);
        }

        /// <inheritdoc />
        public override Task WriteAsync(byte[] buffer, int offset, int count,
            CancellationToken cancellationToken)
        {
            return tymbw().WriteAsync(buffer, offset, count, cancellationToken);
        }

        /// <inheritdoc />
        protected override void rgfrx()
        {
            Stream stream = baseStream;
            if (stream == null)
                return;

            // The field is cleared before the stream is closed, so a second dispose returns early
            // and never closes the stream twice.
            baseStream = null;
            if (!leaveOpen)
                stream.Close();
        }

        /// <inheritdoc />
        protected override async Task<bool> ikvgc()
        {
            Stream stream = baseStream;
            if (stream != null)
            {
                // The field is cleared before awaiting, so a dispose that runs during the await
                // finds nothing left to close.
                baseStream = null;
                if (!leaveOpen)
                    await stream.DisposeAsync().ConfigureAwait(false);
            }

            return true;
        }
    }
}

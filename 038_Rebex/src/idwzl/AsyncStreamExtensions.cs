using System.Threading;
using System.Threading.Tasks;
using System;
using System.IO;

namespace idwzl
{
    /// <summary>
    /// Provides various extension methods for <see cref="Stream"/>.
    /// </summary>
    internal static class AsyncStreamExtensions
    {
        const string AsyncDisposableNotSupported = "Stream does not support IAsyncDisposable interface.";

        /// <summary>
        /// Asynchronously reads a sequence of bytes from the current stream.
        /// </summary>
        public static System.Threading.Tasks.Task<int> ReadBytesAsync(this Stream stream, byte[] buffer, int offset, int count)
        {
            return ReadBytesAsync(stream, buffer, offset, count, CancellationToken.None);
        }

        /// <summary>
        /// Asynchronously reads a sequence of bytes from the current stream, using the specified cancellation token.
        /// </summary>
        public static System.Threading.Tasks.Task<int> ReadBytesAsync(this Stream stream, byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            System.Threading.Tasks.Task<int> task;

            // Only streams whose lhaqz flag is set are read through narmr. All others are read
            // synchronously on the calling thread, and a completed task is returned.
            mwmwl readerStream = stream as mwmwl;
            if (readerStream != null && readerStream.lhaqz)
            {
                task = readerStream.narmr(buffer, offset, count, cancellationToken);
            }
            else
            {
                // In the synchronous path the token is checked once, before the read. A read that
                // has already started is not cancelled.
                cancellationToken.ThrowIfCancellationRequested();
                int result = stream.Read(buffer, offset, count);
                return Task.FromResult<int>(result);
            }

            // The token is combined with the task only when CanBeCanceled is set, so a token without it
            // adds no extra wrapping.
            if (cancellationToken.CanBeCanceled)
            {
                task = fovsm.jwpdm<int>(task, cancellationToken);
            }
            return task;
        }

        /// <summary>
        /// Asynchronously writes a sequence of bytes to the current stream.
        /// </summary>
        public static Task WriteBytesAsync(this Stream stream, byte[] buffer, int offset, int count)
        {
            return WriteBytesAsync(stream, buffer, offset, count, CancellationToken.None);
        }

        /// <summary>
        /// Asynchronously writes a sequence of bytes to the current stream, using the specified cancellation token.
        /// </summary>
        public static Task WriteBytesAsync(this Stream stream, byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            Task task;
            // Mirrors ReadBytesAsync. WriteAsync is used only when the dyzow flag is set,
            // otherwise the write happens synchronously before returning.
            amanb writerStream = stream as amanb;
            if (writerStream != null && writerStream.dyzow)
            {
                task = writerStream.WriteAsync(buffer, offset, count, cancellationToken);
            }
            else
            {
                cancellationToken.ThrowIfCancellationRequested();
                stream.Write(buffer, offset, count);
                return Task.CompletedTask;
            }

            if (cancellationToken.CanBeCanceled)
            {
                task = fovsm.lnpwy(task, cancellationToken);
            }
            return task;
        }

        /// <summary>
        /// Unlike the read and write helpers, this has no synchronous fallback. A stream that is
        /// not a dfofa throws InvalidOperationException.
        /// </summary>
        public static Task DisposeStreamAsync(this Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            dfofa asyncDisposable = stream as dfofa;
            if (asyncDisposable == null)
            {
                throw new InvalidOperationException(AsyncDisposableNotSupported);
            }
            return asyncDisposable.fjvuz();
        }
    }
}

/*
 * Adapts a Stream to the async read, write and close members declared here. Reads and writes go
 * straight to the wrapped stream after checks on the shared operationGuard. Closing runs wbixh and
 * then a guarded release that disposes the stream. Errors during close are swallowed, so
 * DisposeAsync and Dispose do not throw from them. Subclasses hook into release through zecmw
 * (async) and ddekt (sync).
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex.Utils.Functional;

namespace ntcst
{
    internal class kvcul
        : kbhjd
        , yygpu
        , kdind
        , IDisposable
        , IAsyncDisposable
        , xrnax
    {
        /// <summary>
        /// Set to null once released; both release hooks test it first, so they do not dispose the
        /// stream a second time.
        /// </summary>
        private Stream innerStream;
        private readonly vsixg<kvcul> operationGuard;
        private bool disposed;

        public kvcul(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            innerStream = stream;
            operationGuard = new vsixg<kvcul>();
            disposed = false;
        }

        public async Task<int> rbirh(ArraySegment<byte> buffer)
        {
            operationGuard.rquoh();
            return await innerStream.ReadAsync(buffer.Array, buffer.Offset, buffer.Count).ConfigureAwait(false);
        }

        public async Task<int> uwunt(ArraySegment<byte> buffer)
        {
            operationGuard.rquoh();
            operationGuard.fmmna();

            await innerStream.WriteAsync(buffer.Array, buffer.Offset, buffer.Count).ConfigureAwait(false);
            // WriteAsync reports no byte count, so the whole segment length is returned once the
            // write completes.
            return buffer.Count;
        }


        public async Task wbixh()
        {
            operationGuard.rquoh();
            operationGuard.fmmna();

            await operationGuard.uxswl().ConfigureAwait(false);
        }


        public async ValueTask DisposeAsync()
        {
            await CloseAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Blocks the calling thread until the async close has finished.
        /// </summary>
        public void Dispose()
            => DisposeAsync().AsTask().Wait();


        protected virtual void ddekt(bool disposing)
        {
            if (disposing && innerStream != null)
            {
                innerStream.Dispose();
                innerStream = null;
            }
        }

        protected virtual async ValueTask zecmw()
        {
            if (innerStream != null)
            {
                await innerStream.DisposeAsync().ConfigureAwait(false);
                innerStream = null;
            }
        }

        /// <summary>
        /// wbixh is awaited before the release so it finishes before the stream is disposed; an
        /// exception from either step is caught and dropped here.
        /// </summary>
        private async Task CloseAsync()
        {
            try
            {
                await FuncUtils.WithTaskExceptionGuard(wbixh).ConfigureAwait(false);
                await FuncUtils.WithTaskExceptionGuard(RunGuardedRelease).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }

        private async ValueTask ReleaseResourcesAsync()
        {
            if (disposed)
            {
                await lsvcx.ocbhu.ConfigureAwait(false);
            }

            // The async hook runs first and nulls the stream, so in the base class ddekt(true)
            // then finds it null and does nothing; an override of ddekt is still called.
            await zecmw().ConfigureAwait(false);
            ddekt(true);

            disposed = true;
        }


        private Task RunGuardedRelease()
            => operationGuard.umxdf(ReleaseAsync);

        private async Task ReleaseAsync()
        {
            await ReleaseResourcesAsync().ConfigureAwait(false);
        }
    }
}

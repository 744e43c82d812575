/*
 * Bundles a sender, a receiver and a handshake controller, plus an optional extra disposable,
 * under one owner that releases them together. The constructor rejects null for the three required
 * parts. Each accessor checks the disposed flag before handing a part out. Synchronous and
 * asynchronous disposal both run through DisposeAsyncCore, which releases the parts in a fixed
 * order and only then marks the channel disposed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace axqwa
{
    internal class DataChannel : IAsyncDisposable, IDisposable
    {
        /// <summary>
        /// Set only as the last step of DisposeAsyncCore, so it stays false if any part's disposal
        /// throws, and the accessors keep returning the parts.
        /// </summary>
        private bool disposed;
        private readonly wuchm sender;
        private readonly gxjjz receiver;
        private readonly yiaxc handshakeController;
        /// <summary>
        /// Optional extra resource, released after the three required parts; null means there is
        /// nothing extra to release.
        /// </summary>
        private readonly IDisposable? disposable;

        public DataChannel(wuchm sender, gxjjz receiver, yiaxc handshakeController, IDisposable? disposable = null)
        {
            if (sender == null)
            {
                throw new ArgumentNullException(nameof(sender));
            }

            if (receiver == null)
            {
                throw new ArgumentNullException(nameof(receiver));
            }

            if (handshakeController == null)
            {
                throw new ArgumentNullException(nameof(handshakeController));
            }

            this.sender = sender;
            this.receiver = receiver;
            this.handshakeController = handshakeController;
            this.disposable = disposable;
            this.disposed = false;
        }

        public wuchm Sender
        {
            get
            {
                ThrowIfDisposed();
                return this.sender;
            }
        }

        public gxjjz Receiver
        {
            get
            {
                ThrowIfDisposed();
                return this.receiver;
            }
        }

        public yiaxc HandshakeController
        {
            get
            {
                ThrowIfDisposed();
                return this.handshakeController;
            }
        }

        public async ValueTask DisposeAsync()
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            await DisposeAsyncCore().ConfigureAwait(false);
        }

        public void Dispose()
        {
            // Blocks the calling thread until asynchronous disposal finishes; a failure comes out
            // wrapped in an AggregateException thrown by Task.Wait.
            DisposeAsync().AsTask().Wait();
        }

        protected virtual async Task DisposeAsyncCore()
        {
            // Sender and receiver are cast to IAsyncDisposable, so their runtime types must
            // implement it, or the cast throws InvalidCastException before anything is released.
            await ((IAsyncDisposable)this.sender).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
            await ((IAsyncDisposable)this.receiver).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
            await this.handshakeController.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
            if (this.disposable != null)
            {
                this.disposable.Dispose();
            }
            this.disposed = true;
        }

        /// <summary>
        /// When the flag is set, passes GetType(), the derived type in a subclass, to izgcz.cdzli;
        /// otherwise it does nothing.
        /// </summary>
        protected virtual void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                izgcz.cdzli(GetType());
            }
        }
    }
}

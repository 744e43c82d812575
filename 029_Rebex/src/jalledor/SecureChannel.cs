using System;
using System.Threading.Tasks;

namespace jalledor
{
    /// <summary>
    /// A secure channel implementing <see cref="IAsyncDisposable"/>;
    /// </summary>
    internal class SecureChannel : IAsyncDisposable, IDisposable
    {
        private bool disposed;
        private readonly lygum sender;
        private readonly dtfvo receiver;
        private readonly fzqqg handshakeController;

        /// <summary>
        /// Gets the channel sender.
        /// </summary>
        public lygum Sender
        {
            get
            {
                // Each accessor checks disposal first, so no part is returned after
                // DisposeCoreAsync has finished.
                this.ThrowIfDisposed();
                return this.sender;
            }
        }

        /// <summary>
        /// Gets the channel receiver.
        /// </summary>
        public dtfvo Receiver
        {
            get
            {
                this.ThrowIfDisposed();
                return this.receiver;
            }
        }

        /// <summary>
        /// Gets the channel handshake controller.
        /// </summary>
        public fzqqg HandshakeController
        {
            get
            {
                this.ThrowIfDisposed();
                return this.handshakeController;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecureChannel"/> class.
        /// </summary>
        /// <param name="sender">A channel sender.</param>
        /// <param name="receiver">A channel receiver.</param>
        /// <param name="handshakeController">A handshake controller.</param>
        public SecureChannel(
            lygum sender,
            dtfvo receiver,
            fzqqg handshakeController)
        {
            // A null part throws at once, before later parts are checked or stored.
            this.sender = sender ??
                throw new ArgumentNullException(
                    nameof(sender));
            this.receiver = receiver ??
                throw new ArgumentNullException(
                    nameof(receiver));
            this.handshakeController = handshakeController ??
                throw new ArgumentNullException(
                    nameof(handshakeController));

            this.disposed = false;
        }

        /// <summary>
        /// Releases the resources used by the <see cref="SecureChannel"/> class asynchronously.
        /// </summary>
        /// <returns><see cref="ValueTask"/> representing the result of the asynchronous operation.</returns>
        public async ValueTask DisposeAsync()
        {
            await this.DisposeCoreAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public void Dispose() =>
            this.DisposeAsync().AsTask().Wait();

        /// <summary>
        /// Disposes the channel sender, receiver and handshake controller and marks the channel as disposed.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation.</returns>
        protected virtual async Task DisposeCoreAsync()
        {
            // The parts are released in order sender, receiver, handshake controller; if one
            // disposal throws, the later ones are skipped and the channel stays not disposed.
            await ((IAsyncDisposable)this.sender).DisposeAsync()
                .ConfigureAwait(false);
            await ((IAsyncDisposable)this.receiver).DisposeAsync()
                .ConfigureAwait(false);
            await this.handshakeController.DisposeAsync()
                .ConfigureAwait(false);
            // disposed is set only after all three disposals complete, so the accessors still hand
            // out the parts while disposal is in progress.
            this.disposed = true;
        }

        /// <summary>
        /// Handles throwing of an object disposed exception informing that an object of a given type has already been
        /// disposed.
        /// </summary>
        protected virtual void ThrowIfDisposed()
        {
            // Throwing is delegated to vjuke.njbva with the runtime type, so a derived channel
            // reports its own type.
            if (this.disposed)
            {
                vjuke.njbva(this.GetType());
            }
        }
    }
}

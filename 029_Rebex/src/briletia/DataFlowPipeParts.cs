/*
 * Holds the sender, receiver and handshake controller of a data flow pipe, plus an optional
 * IDisposable whose disposal it takes over. The three parts are required at construction and are
 * read through accessors that check the disposed flag first. Sync and async disposal both release
 * the parts in a fixed order and only then set that flag.
 */
namespace briletia {

internal class DataFlowPipeParts : global::System.IAsyncDisposable, global::System.IDisposable {

        private bool disposed;

        private readonly briletia.bryhm sender;

        private readonly briletia.asyam receiver;

        private readonly briletia.fqpel handshakeController;

        private readonly global::System.IDisposable ownedDisposable;

        public DataFlowPipeParts(
            briletia.bryhm sender,
            briletia.asyam receiver,
            briletia.fqpel handshakeController,
            global::System.IDisposable ownedDisposable = null
            ) {
      // briletia.bryhm sender
      if (sender == null) {
        throw new System.ArgumentNullException(global::fb.fq(51334));
      }
      // briletia.asyam receiver
      if (receiver == null) {
        throw new System.ArgumentNullException(global::fb.fq(51343));
      }
      // briletia.fqpel handshakeController
      if (handshakeController == null) {
        throw new System.ArgumentNullException(global::fb.fq(51574));
      }

      this.sender = sender;
      this.receiver = receiver;
      this.handshakeController = handshakeController;
      this.ownedDisposable = ownedDisposable;
      this.disposed = false;
    }

        public briletia.bryhm Sender {
      get {
        this.VerifyEnabled();
        return this.sender;
      }
    }

        public briletia.asyam Receiver {
      get {
        this.VerifyEnabled();
        return this.receiver;
      }
    }

        public briletia.fqpel HandshakeController {
      get {
        this.VerifyEnabled();
        return this.handshakeController;
      }
    }

        public async global::System.Threading.Tasks.ValueTask DisposeAsync() {
      await this.DisposeAsyncCore().ConfigureAwait(false);
    }

        /// <summary>
        /// Blocks the calling thread until the async disposal finishes; Task.Wait wraps any failure
        /// in an AggregateException.
        /// </summary>
        public void Dispose() {
      this.DisposeAsync().AsTask().Wait();
    }

        /// <summary>
        /// Disposes the sender, then the receiver, then the handshake controller, then the owned
        /// disposable. If a step throws, the later steps are skipped and disposed stays false.
        /// </summary>
        protected virtual async global::System.Threading.Tasks.Task DisposeAsyncCore() {
      await ((global::System.IAsyncDisposable)this.sender).DisposeAsync().ConfigureAwait(false);
      await ((global::System.IAsyncDisposable)this.receiver).DisposeAsync().ConfigureAwait(false);
      await this.handshakeController.DisposeAsync().ConfigureAwait(false);

      if (this.ownedDisposable != null) {
        this.ownedDisposable.Dispose();
      }

      this.disposed = true;
    }

        /// <summary>
        /// Each accessor calls this. After disposal it passes the runtime type, so a derived class
        /// passes its own type rather than DataFlowPipeParts.
        /// </summary>
        protected virtual void VerifyEnabled() {
      if (this.disposed) {
        briletia.seqox.hebkq(this.GetType());
      }
    }
  }
}

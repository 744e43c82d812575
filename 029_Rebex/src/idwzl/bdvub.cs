/*
 * Wraps one handshake message (yrfrw) together with a key-schedule context (kfstl<rhoes>), and
 * decides at construction whether it owns that context and the message. When it is asked to own a
 * context that is present, it stores the result of nbdbz on that context instead of the caller's
 * value. Dispose later releases only what it owns, and vsvqy can give up ownership of the context
 * first. Every accessor checks the disposed flag before returning a field.
 */
using System;

namespace idwzl
{
    internal sealed class bdvub : IDisposable
    {
        private yrfrw handshakeMessage;

        /// <summary>
        /// When true, Dispose also disposes the wrapped message. It defaults to false, so by
        /// default the caller keeps ownership of the message.
        /// </summary>
        private bool disposeHandshakeMessage;

        private kfstl<rhoes> keyScheduleContext;

        private bool disposed;

        private string messageName;

        /// <summary>
        /// Backing field for icuju. When true, Dispose disposes the rhoes held in
        /// keyScheduleContext.
        /// </summary>
        private bool ownsKeyScheduleContext;

        public bdvub(yrfrw handshakeMessage,
                    kfstl<rhoes> keyScheduleContext,
                    bool dispose = false,
                    bool disposeHandshakeMessage = false)
        {
            if (handshakeMessage == null)
            {
                throw new ArgumentNullException
                        (nameof(handshakeMessage));
            }

            this.icuju = dispose;
            this.handshakeMessage = handshakeMessage;
            this.disposeHandshakeMessage = disposeHandshakeMessage;
            // An owning instance with a present context (znyfr) keeps nbdbz's result rather than
            // the caller's value. With no context present, the caller's value is stored even if
            // dispose is true, and Dispose skips it because it checks znyfr again.
            if (dispose && keyScheduleContext.znyfr)
            {
                rhoes context = keyScheduleContext.mfxef();
                this.keyScheduleContext = context.nbdbz();
            }
            else
            {
                this.keyScheduleContext = keyScheduleContext;
            }

            // The name is read once here, so frxvk never calls pmzww again.
            this.messageName = handshakeMessage.pmzww();
            this.disposed = false;
        }

        public bool icuju
        {
            get => this.ownsKeyScheduleContext;
            private set => ownsKeyScheduleContext = value;
        }

        public yrfrw zbqhp
        {
            get
            {
                CheckDisposed();
                return this.handshakeMessage;
            }
        }

        public kfstl<rhoes> hxryf
        {
            get
            {
                CheckDisposed();
                return this.keyScheduleContext;
            }
        }

        public string frxvk
        {
            get
            {
                CheckDisposed();
                return this.messageName;
            }
        }

        /// <summary>
        /// Clears ownership, so a later Dispose leaves the context alone and its lifetime passes to
        /// whoever holds it through hxryf.
        /// </summary>
        public void vsvqy()
        {
            CheckDisposed();
            icuju = false;
        }

        public void Dispose()
        {
            // A second call returns here, so neither the context nor the message is disposed
            // twice.
            if (disposed)
            {
                return;
            }

            if (icuju && keyScheduleContext.znyfr)
            {
                rhoes context = keyScheduleContext.mfxef();
                context.Dispose();
            }

            if (disposeHandshakeMessage)
            {
                handshakeMessage.Dispose();
            }

            disposed = true;
        }

        /// <summary>
        /// Called first by each accessor and by vsvqy; after Dispose it passes the concrete type to
        /// hlyon.mtauv.
        /// </summary>
        private void CheckDisposed()
        {
            if (disposed)
            {
                hlyon.mtauv(GetType());
            }
        }
    }
}

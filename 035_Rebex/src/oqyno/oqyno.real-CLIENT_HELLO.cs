/*
 * Handles a client hello that a TLS server socket has received. The interface method first passes
 * the arguments to an optional lower handler. Then, only if the owner reports subscribers, it
 * wraps the socket and arguments in event args, raises the owner's event and copies two results
 * back onto the arguments. The owner supplies the subscriber check, the event raise and the
 * logger. Exceptions from event handlers are logged at error level and rethrown.
 */
using System;
using Rebex;
using Rebex.Net;

namespace oqyno
{
    internal class ClientHelloHandler :
        mmxpj
    {
        private readonly TlsServerSocket socket;
        private readonly IClientHelloOwner owner;
        /// <summary>
        /// May be null, in which case only the owner's event runs.
        /// </summary>
        private readonly mmxpj lower;

        /// <summary>
        /// A constructor for <see cref="ClientHelloHandler"/>
        /// </summary>
        /// <param name="socket">TLS server socket</param>
        /// <param name="owner">Owner of the socket</param>
        /// <param name="lower">A lower level event handler</param>
        public ClientHelloHandler(TlsServerSocket socket, IClientHelloOwner owner, mmxpj lower)
        {
            if (socket == null)
                throw new ArgumentNullException("socket");
            if (owner == null)
                throw new ArgumentNullException("owner");

            this.socket = socket;
            this.owner = owner;
            this.lower = lower;
        }

        /// <summary>
        /// Handles a received client hello by raising the ClientHelloReceived event.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        void
            mmxpj.hfksh(sksta e)
        {
            if (e == null)
                throw new ArgumentNullException("info");

            // The lower handler runs first, so any values the event handlers set later on e
            // replace the ones it left.
            if (this.lower != null)
            {
                this.lower.hfksh(e);
                e.otxfz(e.efdwo);
            }

            // Skips building event args and logging when nothing is subscribed.
            if (this.owner.HasClientHelloHandlers)
            {
                try
                {
                    this.owner.Logger.uthro(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    var args = new
                        TlsClientHelloReceivedEventArgs
                        (this.socket, e);
                    this.owner.OnClientHelloReceived(args);
                    e.efdwo = args.kvcyt;
                    e.lfhap = args.ApplicationProtocol;
                    this.owner.Logger.uthro(
                        LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    this.owner.Logger.uthro(
                        LogLevel.Error, "TLS", cdyks.nksjg("ClientHelloReceived event handler throws exception: {0}", ex));
                    // A bare rethrow keeps the original stack trace, so the caller still sees the
                    // handler's failure after it is logged.
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Lets the handler test for subscribers, raise the event and log without depending on a
    /// concrete owner type.
    /// </summary>
    internal interface IClientHelloOwner
    {
        bool HasClientHelloHandlers { get; }
        void OnClientHelloReceived(
            TlsClientHelloReceivedEventArgs a);

        pzkdu Logger { get; }
    }
}

/*
 * Wraps an optional inner gbjih handler so that trevw first runs that handler, then raises the
 * owner's ClientHelloReceived event if it has subscribers. Afterwards it copies wlbjv and
 * ApplicationProtocol from the event args back into the bqvdl info. Event handler exceptions are
 * logged at Error level and rethrown.
 */
using System;

namespace kweew
{
    internal class ClientHelloHandler : gbjih
    {
        private readonly Rebex.Net.TlsServerSocket socket;
        private readonly IClientHelloEventOwner owner;
        private readonly gbjih innerHandler;

        public ClientHelloHandler(Rebex.Net.TlsServerSocket socket, IClientHelloEventOwner owner, gbjih innerHandler)
        {
            if (socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.socket = socket;
            this.owner = owner;
            // innerHandler may be null, in which case trevw goes straight to the event.
            this.innerHandler = innerHandler;
        }

        void gbjih.trevw(bqvdl info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            if (this.innerHandler != null)
            {
                this.innerHandler.trevw(info);
                info.jdqev(info.yecbm);
            }

            // Event args are built only when subscribers exist; without them, info keeps whatever
            // the inner handler left.
            if (this.owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    this.owner.Logger.rorka(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    var args = new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.OnClientHelloReceived(args);
                    // Overwrites any values the inner handler set with whatever the event handler
                    // left on the args.
                    info.yecbm = args.wlbjv;
                    info.ddzvo = args.ApplicationProtocol;
                    this.owner.Logger.rorka(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    this.owner.Logger.rorka(Rebex.LogLevel.Error, "TLS", tauqs.nulra("ClientHelloReceived event handler throws exception: {0}", ex));
                    // Rethrowing keeps the original stack trace, so the failure still reaches the
                    // caller after being logged.
                    throw;
                }
            }
        }
    }
}

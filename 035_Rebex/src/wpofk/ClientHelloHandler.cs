/*
 * Wraps an optional inner lopis handler for a client hello. If the owner has ClientHelloReceived
 * subscribers, it raises that event with the socket and the hello data. It then writes the
 * handler's certificate value and ApplicationProtocol back onto the info object, so later readers
 * of info see the handler's choices.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace wpofk
{
    internal class ClientHelloHandler : lopis
    {
        private readonly TlsServerSocket socket;
        private readonly IClientHelloEventSource owner;
        /// <summary>
        /// May be null; unlike socket and owner, it is not checked in the constructor.
        /// </summary>
        private readonly lopis inner;

        public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, lopis inner)
        {
            if (socket == null)
                throw new ArgumentNullException("socket");

            if (owner == null)
                throw new ArgumentNullException("owner");

            this.socket = socket;
            this.owner = owner;
            this.inner = inner;
        }

        void lopis.uvnbg(mhbvc info)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            if (inner != null)
            {
                inner.uvnbg(info);
                // Runs only when an inner handler exists, passing info's current fhcmq right after
                // the inner call.
                info.rmpct(info.fhcmq);
            }

            if (owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    owner.Logger.xmmdr(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(socket, info);
                    owner.OnClientHelloReceived(args);
                    // A value of the wrong type makes this cast throw; the catch below logs that
                    // and rethrows.
                    info.fhcmq = (unxuf<CertificateChain>)args.dotep;
                    info.hottj = args.ApplicationProtocol;
                    owner.Logger.xmmdr(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    owner.Logger.xmmdr(LogLevel.Error, "TLS", odxyr.asguz("ClientHelloReceived event handler throws exception: {0}", (object)ex));
                    // A bare throw keeps the original stack trace after logging.
                    throw;
                }
            }
        }
    }
}

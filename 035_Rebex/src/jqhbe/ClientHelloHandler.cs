/*
 * Processes a received ClientHello in two steps. First, an optional next gteci runs. Then, if the
 * owner has a ClientHelloReceived subscriber, the event is raised and the handler's kqlzs and
 * ApplicationProtocol are copied back into info. Handler exceptions are logged as errors and
 * rethrown.
 */
namespace jqhbe
{
    using System;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Certificates;

    internal class ClientHelloHandler : gteci
    {
        private readonly TlsServerSocket socket;
        private readonly IClientHelloOwner owner;
        private readonly gteci next;

        /// <summary>
        /// next may be null, but socket and owner may not.
        /// </summary>
        public ClientHelloHandler(TlsServerSocket socket, IClientHelloOwner owner, gteci next)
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
            this.next = next;
        }

        void gteci.airby(yevhw info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            if (this.next != null)
            {
                this.next.airby(info);
                // Passes hjiho, as the next handler left it, to milys before the event can replace
                // it.
                info.milys(info.hjiho);
            }
            if (this.owner.HasClientHelloReceivedHandler)
            {
                try
                {
                    this.owner.Logger.ubdon(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.RaiseClientHelloReceived(e);
                    // Event results overwrite whatever next stored in info.
                    info.hjiho = (stkat<CertificateChain>)e.kqlzs;
                    info.lwvfy = e.ApplicationProtocol;
                    this.owner.Logger.ubdon(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    this.owner.Logger.ubdon(LogLevel.Error, "TLS", uyiki.raomk("ClientHelloReceived event handler throws exception: {0}", ex));
                    // A bare throw keeps the original stack trace.
                    throw;
                }
            }
        }
    }
}

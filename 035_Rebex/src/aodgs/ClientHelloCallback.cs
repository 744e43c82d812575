using System;
using Rebex.Net;
using Rebex.Security.Certificates;
using aodgs;

namespace aodgs
{
    /// <summary>
    /// Client Hello callback container.
    /// </summary>
    internal class ClientHelloCallback : dvxoq
    {
        /// <summary>
        /// Server TLS/SSL Socket instance.
        /// </summary>
        private readonly TlsServerSocket serverSocket;

        /// <summary>
        /// Parent Security instance.
        /// </summary>
        private readonly ISecurityOwner owner;

        /// <summary>
        /// Original event handler.
        /// </summary>
        private readonly dvxoq originalHandler;

        /// <summary>
        /// Creates new instance of the client hello callback container.
        /// </summary>
        /// <param name="socket">An instance of TLS server socket.</param>
        /// <param name="owner">Parent TLS/SSL instance.</param>
        /// <param name="handler">Original handler.</param>
        public ClientHelloCallback(TlsServerSocket socket, ISecurityOwner owner, dvxoq handler)
        {
            // Socket and owner are required, but the original handler may be null, in which case
            // only the event is raised.
            if (socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            // initialize callback container object
            serverSocket = socket;
            this.owner = owner;
            originalHandler = handler;
        }

        /// <summary>
        /// Client Hello callback implementation.
        /// </summary>
        /// <param name="info">Client Hello Information instance.</param>
        void dvxoq.rvnxj(bnbvt info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // handle legacy callback
            if (originalHandler != null)
            {
                // execute original callback
                originalHandler.rvnxj(info);

                // Reapplies the certificate chain the original handler left in the info, so its
                // choice is kept before the event can replace it.
                info.zbgzj(info.eujnc);
            }

            // On Server side, this method calls parent's ClientHelloReceived event handler.
            if (owner.IsServer)
            {
                // The event runs only for server-side owners; on the client side only the original
                // handler runs.
                try
                {
                    owner.LogWriter.cdgid(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

                    var ea = new TlsClientHelloReceivedEventArgs(serverSocket, info);
                    owner.OnClientHelloReceived(ea);

                    // The chain and protocol from the event arguments always overwrite the values
                    // in the info, including any set by the original handler.
                    info.eujnc = (mqlaf<CertificateChain>)ea.bdfdt;
                    info.bslrv = ea.ApplicationProtocol;

                    owner.LogWriter.cdgid(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    // The exception is logged with its details and then rethrown, so a failing
                    // event handler aborts the handshake instead of being swallowed.
                    owner.LogWriter.cdgid(Rebex.LogLevel.Error, "TLS", gmgas.aybsw("ClientHelloReceived event handler throws exception: {0}", ex));

                    throw;
                }
            }
        }
    }
}

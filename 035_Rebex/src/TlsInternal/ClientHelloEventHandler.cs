/*
 * Handles a TLS ClientHello on the server side in two stages. First an optional inner handler
 * runs, and the server certificate it chose is applied to the info. Then, only if the owner has
 * subscribers, the owner's ClientHelloReceived event is raised with args wrapping the socket and
 * the info. The certificate and application protocol left in those args are copied back onto the
 * info.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace TlsInternal
{
    internal class ClientHelloEventHandler : IClientHelloHandler
    {
        private readonly TlsServerSocket socket;
        private readonly IClientHelloEventSource owner;
        private readonly IClientHelloHandler innerHandler;

        public ClientHelloEventHandler(TlsServerSocket socket, IClientHelloEventSource owner, IClientHelloHandler innerHandler)
        {
            if (socket == null) throw new ArgumentNullException("socket");
            if (owner == null) throw new ArgumentNullException("owner");
            this.socket = socket;
            this.owner = owner;
            // innerHandler may be null; then only the event stage runs.
            this.innerHandler = innerHandler;
        }

        void IClientHelloHandler.OnClientHelloReceived(ClientHelloInfo info)
        {
            if (info == null) throw new ArgumentNullException("info");

            if (this.innerHandler != null)
            {
                this.innerHandler.OnClientHelloReceived(info);
                info.ApplyServerCertificate(info.ServerCertificate);
            }

            if (this.owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    this.owner.Logger.Write(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.RaiseClientHelloReceived(e);
                    // Copying after the event lets subscribers override what the inner handler
                    // chose, including setting values to whatever the args hold.
                    info.ServerCertificate = e.ServerCertificateInternal;
                    info.ApplicationProtocol = e.ApplicationProtocol;
                    this.owner.Logger.Write(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    this.owner.Logger.Write(LogLevel.Error, "TLS", StringHelper.Format("ClientHelloReceived event handler throws exception: {0}", (object)ex));
                    // A bare throw keeps the original stack trace after logging.
                    throw;
                }
            }
        }
    }
}

/*
 * Implements a pjasp step whose dardu first runs an optional chained pjasp. Only if the owner
 * reports subscribers does it then raise the owner's ClientHelloReceived event and copy the
 * handler's values back into info. Because the event is raised after the chained step, the values
 * it writes to ejmlg and gqwdt overwrite whatever the chained step left there.
 */
namespace ypdmu
{
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Certificates;
    using System;

    internal class ClientHelloEventHandler : pjasp
    {
        /// <summary>
        /// socket and owner are required, but next may be null; in that case dardu skips chaining
        /// and only the event is raised.
        /// </summary>
        public ClientHelloEventHandler(TlsServerSocket socket, IClientHelloEventOwner owner, pjasp next)
        {
            if (socket == null)
                throw new ArgumentNullException(nameof(socket));
            if (owner == null)
                throw new ArgumentNullException(nameof(owner));

            this.owner = owner;
            this.socket = socket;
            this.next = next;
        }

        void pjasp.dardu(vbqjg info)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));

            if (next != null)
            {
                next.dardu(info);
                info.fjgkv(info.ejmlg);
            }

            if (owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    owner.Logger.qrgxx(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

                    var e = new TlsClientHelloReceivedEventArgs(socket, info);
                    owner.OnClientHelloReceived(e);
                    info.ejmlg = (nnefi<CertificateChain>)e.duxhe;
                    info.gqwdt = e.ApplicationProtocol;

                    owner.Logger.qrgxx(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    owner.Logger.qrgxx(LogLevel.Error, "TLS", jzffn.ayjsu("ClientHelloReceived event handler throws exception: {0}", ex));
                    // The failure is logged at Error level and then rethrown unchanged, so the
                    // handler's exception reaches dardu's caller.
                    throw;
                }
            }
        }

        private readonly TlsServerSocket socket;
        private readonly IClientHelloEventOwner owner;
        private readonly pjasp next;
    }
}

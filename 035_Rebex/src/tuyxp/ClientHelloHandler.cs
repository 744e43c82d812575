/*
 * Wraps an optional inner pshmp so that when aqabw receives an rxzkp, the inner handler runs first
 * and then any ClientHelloReceived subscribers of the owner run. The subscribers may overwrite
 * walhx and xchlf on the same info object, so their choices win over the inner handler's.
 */
namespace tuyxp
{
    internal class ClientHelloHandler : pshmp
    {
        private readonly Rebex.Net.TlsServerSocket socket;
        private readonly IClientHelloEventOwner owner;

        /// <summary>
        /// May be null, in which case only the event is raised.
        /// </summary>
        private readonly pshmp inner;

        public ClientHelloHandler(Rebex.Net.TlsServerSocket socket, IClientHelloEventOwner owner, pshmp inner)
        {
            if (socket == null)
            {
                throw new System.ArgumentNullException("socket");
            }
            if (owner == null)
            {
                throw new System.ArgumentNullException("owner");
            }

            this.socket = socket;
            this.owner = owner;
            this.inner = inner;
        }

        void pshmp.aqabw(rxzkp info)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }
            if (inner != null)
            {
                inner.aqabw(info);
                // Passes walhx to dfiot right after the inner handler has run, before any event
                // handler can change it.
                info.dfiot(info.walhx);
            }
            // With no subscribers, info keeps whatever the inner handler left.
            if (owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    owner.Logger.fykwh(Rebex.LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
                    Rebex.Net.TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new Rebex.Net.TlsClientHelloReceivedEventArgs(socket, info);
                    owner.RaiseClientHelloReceived(tlsClientHelloReceivedEventArgs);
                    info.walhx = tlsClientHelloReceivedEventArgs.kzfqv;
                    info.xchlf = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
                    owner.Logger.fykwh(Rebex.LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (System.Exception e)
                {
                    owner.Logger.fykwh(Rebex.LogLevel.Error, "TLS", vygyu.ipalq("ClientHelloReceived event handler throws exception: {0}", e));
                    // Rethrows after logging, so a failing handler aborts the caller's processing.
                    throw;
                }
            }
        }
    }
}

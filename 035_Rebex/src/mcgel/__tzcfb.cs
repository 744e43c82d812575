/*
 * Sits in front of an inner sirff handler, which may be null, so that when ClientHello information
 * arrives the inner handler runs first and the owner's ClientHelloReceived event is raised only if
 * handlers are attached. Values that event handlers set on the arguments are copied back onto the
 * info object, so they override what the inner handler left there. The owner supplies the handler
 * check, the event raising and the logger.
 */
using System;
using Rebex;
using Rebex.Net;
using mcgel;
using Rebex.Security.Certificates;
namespace mcgel
{
    class ClientHelloDispatcher : sirff
    {
        private readonly TlsServerSocket socket;
        private readonly IClientHelloOwner owner;
        private readonly sirff inner;

        public ClientHelloDispatcher (TlsServerSocket socket, IClientHelloOwner owner, sirff inner) 
        {
            if (socket == null)
                throw new System.ArgumentNullException("socket");
            if (owner == null)
                throw new System.ArgumentNullException("owner");
            this.socket = socket;
            this.owner = owner;
            this.inner = inner;
        }
        void sirff.pcfiv (zxwdo info) 
        {
            if (info == null)
                throw new System.ArgumentNullException("info");
            if (inner != null) 
            {
                inner.pcfiv(info);
                // Passes the ynxsf value that the inner handler left back through iqthu before any
                // event handler sees info.
                info.iqthu(info.ynxsf);
            }
            if (owner.HasClientHelloHandlers) 
            {
                try 
                {
                    owner.Logger.cwryx(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs (socket, info);
                    owner.OnClientHelloReceived(args);
                    info.ynxsf = args.xyeku;
                    info.xgara = args.ApplicationProtocol;
                    owner.Logger.cwryx(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex) 
                {
                    owner.Logger.cwryx(LogLevel.Error, "TLS", mnhcn.irocc( "ClientHelloReceived event handler throws exception: {0}", ex));
                    // Rethrows after logging, so the caller of pcfiv still gets the handler's
                    // failure, and the copied-back values are not set.
                    throw;
                }
            }
        }
    }
    interface IClientHelloOwner
    {
        bool HasClientHelloHandlers { get; }
        void OnClientHelloReceived (TlsClientHelloReceivedEventArgs args);
        mscmf Logger { get; }
    }
}

/*
 * Wraps another tybaa handler so a TLS server socket can raise a client-hello event. When wrtyv
 * runs, the wrapped token goes first if there is one. After that, the owner's subscribed handlers
 * may replace the info's xwaqz and sqigr values before control returns.
 */
using System;
using Rebex.Net;

namespace tkxsy
{
    internal class ClientHelloHandler : tybaa
    {
        readonly TlsServerSocket socket;
        readonly IClientHelloEventSource owner;
        readonly tybaa innerToken;

        public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, tybaa tlsToken)
        {
            if (socket == null)
                throw new ArgumentNullException("socket");

            if (owner == null)
                throw new ArgumentNullException("owner");

            this.socket = socket;
            this.owner = owner;
            // tlsToken may be null; wrtyv then skips delegation and only raises the event.
            innerToken = tlsToken;
        }

        void tybaa.wrtyv(vkpmq info)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            if (innerToken != null)
            {
                innerToken.wrtyv(info);
                // Passes xwaqz back through wzbfi right after the inner token has run.
                info.wzbfi(info.xwaqz);
            }

            // With no subscribers, no event args are built and info keeps the values set above.
            if (!owner.HasClientHelloHandlers)
                return;

            try
            {
                owner.Logger.zvvim(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

                TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(socket, info);
                owner.OnClientHelloReceived(e);
                // Handler results overwrite the inner token's values, so event handlers have the
                // last word.
                info.xwaqz = e.bstqy;
                info.sqigr = e.ApplicationProtocol;

                owner.Logger.zvvim(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
            }
            catch (Exception ex)
            {
                owner.Logger.zvvim(Rebex.LogLevel.Error, "TLS", mtnyr.twbza("ClientHelloReceived event handler throws exception: {0}", (object)ex));
                // Rethrown after logging so the caller still sees the handler's failure.
                throw;
            }
        }
    }
}

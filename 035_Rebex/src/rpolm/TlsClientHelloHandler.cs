/*
 * Passes a client hello through an optional inner jsfoh, then through subscribers of the owner's
 * ClientHelloReceived event, and copies the values those subscribers set back into the caduk info.
 * Failures in event handlers are logged at error level and rethrown.
 */
namespace rpolm
{
    internal class TlsClientHelloHandler : jsfoh
    {
        private readonly Rebex.Net.TlsServerSocket socket;
        private readonly ITlsServerEventSource owner;
        private readonly jsfoh inner;

        public TlsClientHelloHandler(Rebex.Net.TlsServerSocket socket, ITlsServerEventSource owner, jsfoh inner)
        {
            if (socket == null)
                throw new System.ArgumentNullException(nameof(socket));
            if (owner == null)
                throw new System.ArgumentNullException(nameof(owner));

            this.socket = socket;
            this.owner = owner;
            // Inner may be null; then only the event step runs.
            this.inner = inner;
        }

        void jsfoh.wgxnk(caduk info)
        {
            if (info == null)
                throw new System.ArgumentNullException(nameof(info));

            if (inner != null)
            {
                inner.wgxnk(info);

                // Runs after the inner handler, so it uses rxffp as that handler left it.
                info.epxnv(info.rxffp);
            }

            // raise ClientHelloReceived event
            if (owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    owner.Logger.ojczm(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    var args = new Rebex.Net.TlsClientHelloReceivedEventArgs(socket, info);
                    owner.OnClientHelloReceived(args);

                    // Copies the subscribers' results back unconditionally, replacing whatever the
                    // inner handler set.
                    info.rxffp = args.rfzeh;
                    info.tecdz = args.ApplicationProtocol;
                    owner.Logger.ojczm(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (System.Exception ex)
                {
                    owner.Logger.ojczm(Rebex.LogLevel.Error, "TLS", vkbfw.ypfap("ClientHelloReceived event handler throws exception: {0}", ex));
                    // Rethrowing keeps the original stack trace, so the caller still sees the
                    // failure.
                    throw;
                }
            }
        }
    }
}

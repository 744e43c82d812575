/*
 * Runs an optional inner client-hello handler first, then raises the owner's ClientHelloReceived
 * event with the socket and hello info. Values the event handlers choose are written back into the
 * info. Any handler exception is logged at error level and rethrown.
 */
namespace ockpw
{
    internal class ClientHelloHandler : clzvt
    {
        readonly Rebex.Net.TlsServerSocket socket ;
        readonly IClientHelloEventSource owner ;
        readonly clzvt innerHandler ;
        public ClientHelloHandler (Rebex .Net .TlsServerSocket socket ,IClientHelloEventSource owner ,clzvt innerHandler )
        {
            if ( socket == null ) {throw new System.ArgumentNullException ( "socket" );}
            if ( owner == null ) {throw new System.ArgumentNullException ( "owner" );}
            this.socket = socket;
            this.owner = owner;
            // Only socket and owner are required; a null inner handler is simply skipped.
            this.innerHandler = innerHandler;
        }
        void clzvt . fwtan (hyvqr info )
        {
            if ( info == null ) {throw new System.ArgumentNullException ( "info" );}
            if ( innerHandler != null )
            {
                innerHandler . fwtan ( info );
                info . nscuv ( info . zresu );
            }
            // The event arguments are built and logging happens only when someone subscribes, so
            // an unobserved hello costs nothing extra.
            if ( owner . HasClientHelloReceivedHandlers )
            {
                try
                {
                    owner . Logger . xeoxq ( Rebex .LogLevel .Debug, "TLS", "Raising ClientHelloReceived event." );
                    Rebex .Net .TlsClientHelloReceivedEventArgs args = new Rebex .Net .TlsClientHelloReceivedEventArgs ( socket, info );
                    owner . RaiseClientHelloReceived ( args );
                    // Copies the handlers' choices, including the application protocol, back into
                    // the info so later processing of the hello sees them.
                    info. zresu = args . wqtca;
                    info . abntq = args . ApplicationProtocol;
                    owner . Logger . xeoxq ( Rebex .LogLevel .Debug, "TLS", "Handler of the ClientHelloReceived event finished." );
                }
                catch ( System . Exception ex )
                {
                    owner . Logger . xeoxq ( Rebex .LogLevel .Error, "TLS", eoxuy .ptbxm ( "ClientHelloReceived event handler throws exception: {0}", ex ));
                    // A bare throw keeps the original stack trace and still fails the hello
                    // processing.
                    throw;
                }
            }
        }
    }
}

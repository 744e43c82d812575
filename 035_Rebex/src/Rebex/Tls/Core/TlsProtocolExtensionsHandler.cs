/*
 * Sits between the server socket's ClientHello processing and its public ClientHelloReceived
 * event. Incoming extension info goes first to an optional inner handler, then, if the socket
 * operation asks for it, to the event. Any certificates and application protocol the event handler
 * sets are copied back into the same info object. Handler exceptions are logged and rethrown.
 */
using System;
using System.Security.Cryptography.X509Certificates;

using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

using Rebex;
using Rebex.Net;

namespace Rebex.Tls.Core
{
    /// <summary>
    /// Server-only extensions handling wrapper
    /// </summary>
    internal class TlsProtocolExtensionsHandler : ITlsClientHelloExtensionInfoHandler
    {
        private TlsServerSocket socket;
        private ITlsSocketServerOperation socketServerOperation;
        /// <summary>
        /// May be null; then only the event path runs.
        /// </summary>
        private ITlsClientHelloExtensionInfoHandler internalSocketInfoHandler;

        /// <summary>
        /// Constructor
        /// </summary>
        public TlsProtocolExtensionsHandler( TlsServerSocket socket, ITlsSocketServerOperation socketServerOperation, ITlsClientHelloExtensionInfoHandler internalSocketInfoHandler )
        {
            if ( socket == null )
                throw new ArgumentNullException( "socket" );
            if ( socketServerOperation == null )
                throw new ArgumentNullException( "owner" );

            this.socket = socket;
            this.socketServerOperation = socketServerOperation;
            this.internalSocketInfoHandler = internalSocketInfoHandler;            
        }


        void ITlsClientHelloExtensionInfoHandler.OnClientHelloInfoReceived( TlsClientHelloExtensionInfo info )
        {
            if ( info == null )
                throw new ArgumentNullException( "info" );

            // The inner handler runs before the event, so the event handler sees the info after
            // the inner handler has processed it.
            if ( internalSocketInfoHandler != null )
            {
                internalSocketInfoHandler.OnClientHelloInfoReceived( info );
                info.SetNotReceived( info.RemoteCertificates );
            }

            // When this is false the info is returned without raising the event or touching its
            // certificates and protocol.
            if ( this.socketServerOperation.RaiseClientHelloReceived )
            {
                try
                {
                    this.socketServerOperation.Log.Write( LogLevel.Debug, "TLS", "Raising ClientHelloReceived event." );
                    var args = new TlsClientHelloReceivedEventArgs( this.socket, info );
                    this.socketServerOperation.InvokeClientHelloReceivedEvent( args );

                    // The args' LocalCertificates and ApplicationProtocol overwrite the info's
                    // fields, even when the handler left them unchanged.
                    info.RemoteCertificates = args.LocalCertificates;
                    info.ApplicationProtocol = args.ApplicationProtocol;
                    this.socketServerOperation.Log.Write( LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished." );
                }
                catch ( Exception e )
                {
                    this.socketServerOperation.Log.Write( LogLevel.Error, "TLS", String.Format( "ClientHelloReceived event handler throws exception: {0}", e ) );
                    // A bare throw keeps the original stack trace and lets the caller's handshake
                    // processing see the failure.
                    throw;
                }
            }
        }
    }
}

/*
 * Runs an optional wrapped client-hello handler and then raises the owner's ClientHelloReceived
 * event for each ClientHello on a TLS server socket. The event handler's certificate source and
 * application protocol are copied back onto the ClientHelloInfo, so they take the place of values
 * the wrapped handler set.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Security.Tls.Implementation
{
    interface IClientHelloEventSource
    {
        bool HasClientHelloReceivedHandler { get; }
        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);
        LogWriterBase LogWriter { get; }
    }


    class ClientHelloHandler : IClientHelloHandler
    {
        readonly TlsServerSocket _socket;
        /// <summary>
        /// Supplies the event, whether it has subscribers, and the log writer.
        /// </summary>
        readonly IClientHelloEventSource _owner;
        readonly IClientHelloHandler _existingHandler;


        public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, IClientHelloHandler existingCbImpl)
        {
            if (socket == null)
                throw new ArgumentNullException("socket");
            if (owner == null)
                throw new ArgumentNullException("owner");

            _socket = socket;
            _owner = owner;

            // May be null; then only the event runs.
            _existingHandler = existingCbImpl;
        }


        void IClientHelloHandler.OnClientHello(ClientHelloInfo info)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            if (_existingHandler != null)
            {
                _existingHandler.OnClientHello(info);
                // Passes the certificate the wrapped handler left on info to ApplyCertificate
                // before any event handler sees it.
                info.ApplyCertificate(info.Certificate);
            }

            if (_owner.HasClientHelloReceivedHandler)
            {
                try
                {
                    _owner.LogWriter.Write(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");

                    TlsClientHelloReceivedEventArgs iargs = new TlsClientHelloReceivedEventArgs(_socket, info);
                    _owner.OnClientHelloReceived(iargs);

                    // A CertificateSource that is not a DeferredValue<CertificateChain> throws
                    // InvalidCastException here, which is logged below and rethrown.
                    info.Certificate = (DeferredValue<CertificateChain>)iargs.CertificateSource;
                    info.ApplicationProtocol = iargs.ApplicationProtocol;

                    _owner.LogWriter.Write(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    _owner.LogWriter.Write(LogLevel.Error, "TLS", StringUtil.Format("ClientHelloReceived event handler throws exception: {0}", ex));
                    // Rethrows with the original stack trace after logging.
                    throw;
                }
            }
        }
    }
}

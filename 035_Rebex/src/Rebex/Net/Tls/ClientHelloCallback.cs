/*
 * Wraps an optional inner TLS connection callback so that, when a client hello arrives, the inner
 * callback runs first and the server owner's ClientHelloReceived event is raised afterwards with
 * the socket and connection info. Values the event handler leaves in the event args are copied
 * back into the connection info. Handler failures are logged at error level and rethrown.
 */
using System;

namespace Rebex.Net.Tls
{
    internal class ClientHelloCallback : ISslConnectionCallback
    {
        private readonly Rebex.Net.TlsServerSocket _socket;
        private readonly ITlsServerOwner _owner;
        private readonly ISslConnectionCallback _caller;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="socket">Socket that establishes the connection.</param>
        /// <param name="owner">TLS server instance to handle ClientHelloReceived event in.</param>
        /// <param name="caller">Underlying callback interface, if any.</param>
        /// <exception cref="ArgumentNullException"><paramref name="socket"/> or <paramref name="owner"/> is <c>null</c>.</exception>
        public ClientHelloCallback(Rebex.Net.TlsServerSocket socket, ITlsServerOwner owner, ISslConnectionCallback caller)
        {
            // Only socket and owner are required; a null caller means there is no inner callback
            // to chain to.
            if (socket == null)
                throw new System.ArgumentNullException("socket");
            if (owner == null)
                throw new System.ArgumentNullException("owner");

            this._socket = socket;
            this._owner = owner;
            _caller = caller;
        }

        void ISslConnectionCallback.OnClientHello(SslConnectionInfo info)
        {
            if (info == null)
                throw new System.ArgumentNullException("info");

            // The inner callback runs before the event, so the event handler sees its choices.
            if (_caller != null)
            {
                _caller.OnClientHello(info);
                // Passes the provider the inner callback left on info back through
                // SetCertificateProvider before the event is raised.
                info.SetCertificateProvider(info.CertificateProvider);
            }

            if (_owner.HasClientHelloReceivedHandler)
            {
                try
                {
                    _owner.Logger.Write(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    Rebex.Net.TlsClientHelloReceivedEventArgs e = new Rebex.Net.TlsClientHelloReceivedEventArgs(_socket, info);
                    _owner.OnClientHelloReceived(e);
                    // The handler's values replace those on info, so the event has the last word
                    // over the inner callback.
                    info.CertificateProvider = e.CertificateProvider;
                    info.ApplicationProtocol = e.ApplicationProtocol;
                    _owner.Logger.Write(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (System.Exception ex)
                {
                    _owner.Logger.Write(LogLevel.Error, "TLS", StringHelper.Format("ClientHelloReceived event handler throws exception: {0}", (object)ex));
                    // A bare throw keeps the original exception and its stack trace for the
                    // caller.
                    throw;
                }
            }
        }
    }
}

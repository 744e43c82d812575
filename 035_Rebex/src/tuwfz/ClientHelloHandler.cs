/*
 * Wraps an optional inner msxxz handler so that a TLS server socket's ClientHelloReceived event
 * can run when ygygp receives the hello info. The inner handler runs first. Then, only if the
 * owner reports subscribers, event args are built from the socket and info and passed to the
 * owner. The event's glqvl and ApplicationProtocol choices are written back into info. Exceptions
 * from the event path are logged as errors and rethrown.
 */
using System;
using Rebex;
using Rebex.Net;

namespace tuwfz
{
    internal class ClientHelloHandler : msxxz
    {
        private readonly TlsServerSocket _socket;
        private readonly IClientHelloEventSource _owner;
        private readonly msxxz _inner;

        public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, msxxz inner)
        {
            if (socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            _socket = socket;
            _owner = owner;
            // inner may be null, and then only the event path runs.
            _inner = inner;
        }

        void msxxz.ygygp(kqlqv info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            if (_inner != null)
            {
                _inner.ygygp(info);
                // Passes glqvl, as the inner handler left it, back through ocxto before any event
                // handler sees info.
                info.ocxto(info.glqvl);
            }

            if (_owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    _owner.Logger.jdjyi(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs eventArgs = new TlsClientHelloReceivedEventArgs(_socket, info);
                    _owner.OnClientHelloReceived(eventArgs);
                    // Overwrites what the inner handler produced with the values from the event
                    // args.
                    info.glqvl = eventArgs.eagcu;
                    info.nuahd = eventArgs.ApplicationProtocol;
                    _owner.Logger.jdjyi(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    _owner.Logger.jdjyi(LogLevel.Error, "TLS", chiyx.tlbnb("ClientHelloReceived event handler throws exception: {0}", ex));
                    throw;
                }
            }
        }
    }
}

/*
 * Handles an incoming ClientHello and lets an owner's ClientHelloReceived event adjust the
 * response. nbwqc first delegates to an optional inner xppkf, then raises the event only when the
 * owner reports subscribers. The event args copy their values back into the same info object.
 * Handler exceptions are logged at error level and rethrown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace kpnfc
{
    internal class ClientHelloHandler : xppkf
    {
        private readonly TlsServerSocket socket;
        private readonly IClientHelloEventSource owner;
        private readonly xppkf inner;

        public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, xppkf inner)
        {
            if (socket == null) throw new ArgumentNullException("socket");
            // Inner may be null, and then only the event path runs.
            if (owner == null) throw new ArgumentNullException("owner");

            this.socket = socket;
            this.owner = owner;
            this.inner = inner;
        }

        void xppkf.nbwqc(mmaqy info)
        {
            if (info == null) throw new ArgumentNullException("info");

            if (inner != null)
            {
                inner.nbwqc(info);
                // The value the inner handler left in yazga is passed to xsefb before the event
                // handler can replace it.
                info.xsefb(info.yazga);
            }

            if (owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    owner.LogWriter.gbdqy(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

                    TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.RaiseClientHelloReceived(args);
                    // Event results overwrite whatever the inner handler set.
                    info.yazga = args.fhimm;
                    info.ivztu = args.ApplicationProtocol;

                    owner.LogWriter.gbdqy(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception e)
                {
                    owner.LogWriter.gbdqy(LogLevel.Error, "TLS", ftyvq.kanlo("ClientHelloReceived event handler throws exception: {0}", e));
                    // The bare throw keeps the original stack trace, so logging never swallows the
                    // failure.
                    throw;
                }
            }
        }
    }
}

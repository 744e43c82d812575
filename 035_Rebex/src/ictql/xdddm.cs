/*
 * Wraps a kdyek callback so that, while a ClientHello is handled, an optional inner callback runs
 * first, and then the owner raises ClientHelloReceived if its fipbs flag is set. The handler sees
 * the socket and info, and whatever it leaves on the event args is copied back into info. Handler
 * exceptions are logged and rethrown.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace ictql
{
    internal class xdddm : kdyek
    {
        readonly TlsServerSocket socket;
        readonly kevpt owner;
        /// <summary>
        /// Optional: unlike socket and owner it is not null-checked, and null skips the chained
        /// call.
        /// </summary>
        readonly kdyek innerCallbacks;

        public xdddm(TlsServerSocket socket, kevpt owner, kdyek innerCallbacks)
        {
            if (socket == null) throw new ArgumentNullException("socket");
            if (owner == null) throw new ArgumentNullException("owner");

            this.socket = socket;
            this.owner = owner;
            this.innerCallbacks = innerCallbacks;
        }

        void kdyek.dbmkq(qgnro info)
        {
            if (info == null) throw new ArgumentNullException("info");

            // Allow inner callbacks
            if (this.innerCallbacks != null)
            {
                this.innerCallbacks.dbmkq(info);
                // Feeds jqfhd, as left by the inner callback, back into info through iijit before
                // the event runs.
                info.iijit(info.jqfhd);
            }

            if (this.owner.fipbs)
            {
                try
                {
                    this.owner.tckcd.lqszy(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

                    TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.fbtzi(e);

                    // Overwrites any value the inner callback chose; the cast throws if xqsjb
                    // holds another non-null type.
                    info.jqfhd = (iliio<CertificateChain>)e.xqsjb;
                    info.hvrlp = e.ApplicationProtocol;

                    this.owner.tckcd.lqszy(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception Ex)
                {
                    this.owner.tckcd.lqszy(LogLevel.Error, "TLS", zlxmw.lzsat("ClientHelloReceived event handler throws exception: {0}", Ex));
                    // If fbtzi throws, the write-back lines never ran, so info keeps its pre-event
                    // values.
                    throw;
                }
            }
        }
    }
}

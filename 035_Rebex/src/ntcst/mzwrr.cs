/*
 * Wraps an inner ClientHello handler and adds the public ClientHelloReceived event on top of it.
 * The inner handler, when present, sees the handshake info first. Then, if the owner reports
 * subscribers, a jeynf is built from the socket and info and raised through the owner. The
 * certificates and ALPN protocol chosen by subscribers are copied back into the info.
 */
using System;
using System.Net.Sockets;
using Rebex.Net;

namespace ntcst
{
    /// <summary>
    /// Wrapper around handshake event handlers.
    /// </summary>
    internal class mzwrr : dwdfs
    {
        // required
        private readonly pggrr socket;
        private readonly stmdb owner;
        private readonly dwdfs innerHandler;

        public mzwrr(pggrr socket, stmdb owner, dwdfs handler)
        {
            if (socket is null)
            {
                throw new ArgumentNullException(nameof(socket));
            }
            if (owner is null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            this.socket = socket;
            this.owner = owner;
            // The handler is stored without a null check, so a null inner handler just skips the
            // first stage in jltdm.
            this.innerHandler = handler;
        }

        /// <summary>
        /// Called when a ClientHello is received.
        /// </summary>
        void dwdfs.jltdm(iurxr info)
        {
            if (info is null)
            {
                throw new ArgumentNullException(nameof(info));
            }
            if (this.innerHandler is not null)
            {
                this.innerHandler.jltdm(info);
                // After the inner handler runs, its ooyaq value is passed back through wrfen
                // before the event arguments read their defaults from the info.
                info.wrfen(info.ooyaq);
            }
            // The event stage runs only when ekfcj is true.
            if (this.owner.ekfcj)
            {
                try
                {
                    this.owner.psnot.clcjn(wktdp.Debug, "TLS", "Raising ClientHelloReceived event.");
                    jeynf ea = new jeynf(this.socket, info);
                    this.owner.jykuk(ea);
                    // jeynf.wvefm already checked the protocol against the client's advertised
                    // list with an ordinal comparison.
                    info.ooyaq = ea.bbwqv;
                    info.jkdvi = ea.wvefm;
                    this.owner.psnot.clcjn(wktdp.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    this.owner.psnot.clcjn(wktdp.Error, "TLS", $"ClientHelloReceived event handler throws exception: {ex}");
                    // Bare throw keeps the original exception and its stack trace after logging.
                    throw;
                }
            }
        }
    }
}

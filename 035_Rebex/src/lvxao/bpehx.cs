/*
 * Routes a received ClientHello through an optional inner hzree handler and then through the
 * owner's ClientHelloReceived event. Whatever the event handler leaves on the event args is copied
 * back into info, so later steps see the handler's choices. The owner decides whether the event is
 * raised, performs the raise and supplies the logger.
 */
using lvxao;
using Rebex;
using Rebex.Net;
using System;
namespace lvxao
{
    internal class ClientHelloHandler : hzree
    {
        private readonly TlsServerSocket socket;
        private readonly IClientHelloEventOwner owner;
        private readonly hzree inner;
        /// <summary>
        /// Socket and owner are required, but inner may be null, in which case only the event step
        /// runs.
        /// </summary>
        public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventOwner owner, hzree inner)
        {
            if (socket == null)
            {
                throw new ArgumentNullException("socket");
            }
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            this.socket = socket;
            this.owner = owner;
            this.inner = inner;
        }
        void hzree.cpyic(ytsyf info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            if (this.inner != null)
            {
                this.inner.cpyic(info);
                // This runs only when an inner handler exists, passing info's current tilmo to
                // odmft after that handler.
                info.odmft(info.tilmo);
            }
            if (this.owner.HasClientHelloHandler)
            {
                try
                {
                    this.owner.Logger.tzoqw(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.RaiseClientHelloReceived(tlsClientHelloReceivedEventArgs);
                    // These assignments overwrite any values the inner handler set, so the event
                    // handler has the final say.
                    info.tilmo = tlsClientHelloReceivedEventArgs.amlfb;
                    info.kpmaw = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
                    this.owner.Logger.tzoqw(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    this.owner.Logger.tzoqw(LogLevel.Error, "TLS", ekejd.wblqx("ClientHelloReceived event handler throws exception: {0}", ex));
                    // The exception is logged and rethrown, and info keeps the values it had
                    // before the event.
                    throw;
                }
            }
        }
    }
    internal interface IClientHelloEventOwner
    {
        bool HasClientHelloHandler { get; }
        void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs e);
        plalk Logger { get; }
    }
}

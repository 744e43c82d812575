/*
 * Handles a received TLS ClientHello: an optional inner handler of the same interface runs first,
 * then, if the owner has subscribers, the ClientHelloReceived event is raised. The certificate
 * chain and application protocol from the event args are then written back into the hello info.
 */
namespace ojknl
{
    using System;
    using Rebex;
    using Rebex.Net;

    internal class ClientHelloHandler : ojknl.uusyq
    {
        private readonly TlsServerSocket socket;

        private readonly ojknl.IClientHelloEventOwner owner;

        /// <summary>
        /// Optional and may be null, in which case only the event step runs; socket and owner are
        /// required.
        /// </summary>
        private readonly ojknl.uusyq child;

        public ClientHelloHandler(TlsServerSocket socket, ojknl.IClientHelloEventOwner owner, ojknl.uusyq child)
        {
            if (socket == null)
            {
                throw new System.ArgumentNullException("socket");
            }
            if (owner == null)
            {
                throw new System.ArgumentNullException("owner");
            }
            this.socket = socket;
            this.owner = owner;
            this.child = child;
        }

        void ojknl.uusyq.aabbs(ojknl.ltnen info)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }
            if (this.child != null)
            {
                this.child.aabbs(info);
                // Runs only when a child exists: after the child has processed info, its current
                // cumwx is passed back to info.jwyin.
                info.jwyin(info.cumwx);
            }
            if (this.owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    this.owner.Logger.kbcah(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    Rebex.Net.TlsClientHelloReceivedEventArgs args = new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.RaiseClientHelloReceived(args);
                    // Written back after the handlers return, so values from the event replace
                    // whatever the child left in cumwx and ojecv.
                    info.cumwx = (orixl<Rebex.Security.Certificates.CertificateChain>)args.bgxvu;
                    info.ojecv = args.ApplicationProtocol;
                    this.owner.Logger.kbcah(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (System.Exception ex)
                {
                    this.owner.Logger.kbcah(
                        Rebex.LogLevel.Error,
                        "TLS",
                        fbypx.zxtqh("ClientHelloReceived event handler throws exception: {0}", (object)ex));
                    // Bare throw keeps the original exception and stack trace for the caller; the
                    // event is only logged here, not swallowed.
                    throw;
                }
            }
        }
    }
}

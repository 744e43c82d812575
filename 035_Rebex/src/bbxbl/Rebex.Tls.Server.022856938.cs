/*
 * Builds a fixed build descriptor for the Tls module and wraps a ClientHello handler so an
 * optional inner handler runs first, after which the owner may raise ClientHelloReceived. Values
 * set by the event handler flow back into info, and the owner's logger records each stage.
 */
namespace bbxbl
{
    using Rebex;
    using Rebex.Net;
    using System;

    #region egbrk

    internal static class egbrk
    {
        /// <summary>
        /// Returns a new descriptor on each call; all arguments are constants.
        /// </summary>
        public static Rebex.rjxqj xmern()
        {
            return new Rebex.rjxqj(Rebex.iqerg.Tls, "Tls", 9561, "7.0.9561", ".NET 8", Rebex.xoatk.Release);
        }
    }

    #endregion

    #region blwpf

    internal class blwpf : Rebex.pkjvk
    {
        private readonly Rebex.Net.TlsServerSocket socket;
        private readonly bbxbl.euzne owner;
        /// <summary>
        /// May be null; the constructor checks only socket and owner.
        /// </summary>
        private readonly Rebex.pkjvk inner;

        public blwpf(Rebex.Net.TlsServerSocket socket, bbxbl.euzne owner, Rebex.pkjvk inner)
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
            this.inner = inner;
        }

        void pkjvk.yntgy(wunwu info)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }

            if (this.inner != null)
            {
                this.inner.yntgy(info);
                // Once the inner handler has run, info's current doqnh is passed to ohoqh.
                info.ohoqh(info.doqnh);
            }

            // When bpbwn is false, no event is raised and info keeps whatever the inner handler
            // left.
            if (this.owner.bpbwn)
            {
                #region try

                try
                {
                    this.owner.iuoxc.egesu(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    Rebex.Net.TlsClientHelloReceivedEventArgs args = new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, info);
                    this.owner.tmypu(args);
                    // Copies the handler's results back unconditionally, replacing any doqnh or
                    // mcdac set earlier.
                    info.doqnh = (ogtgs<Rebex.Security.Certificates.CertificateChain>)args.rrvyu;
                    info.mcdac = args.ApplicationProtocol;
                    this.owner.iuoxc.egesu(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (System.Exception ex)
                {
                    this.owner.iuoxc.egesu(LogLevel.Error, "TLS", atqpv.zecqj("ClientHelloReceived event handler throws exception: {0}", ex));
                    // Rethrows after logging so the failure reaches the caller.
                    throw;
                }

                #endregion
            }
        }
    }

    #endregion
}

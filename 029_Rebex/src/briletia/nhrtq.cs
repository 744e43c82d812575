using System;
using System.Collections.Concurrent;

namespace briletia
{
    /// <summary>
    /// Psk session ticket service which delegates its calls to an inner implementation.
    /// </summary>
    internal abstract class nhrtq : ibizr, xplqo, gqemd, IDisposable
    {
        private readonly ibizr serverPskServiceImpl;

        /// <summary>
        /// Initializes a new instance of the <see cref="nhrtq"/> class.
        /// </summary>
        /// <param name="serverPskServiceImpl">
        /// The server psk service impl.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Is serverPskServiceImpl is null.
        /// </exception>
        protected nhrtq(ibizr serverPskServiceImpl)
        {
            if (serverPskServiceImpl == null)
            {
                throw new ArgumentNullException(fb.fq(55108));
            }

            this.serverPskServiceImpl = serverPskServiceImpl;
        }

        /// <inheritdoc />
        public virtual bwniq smybk(wvyhj newSessionTicket, xfilg resumptionKeySchedule, njxah tlsOriginalSessionData) => this.serverPskServiceImpl.smybk(newSessionTicket, resumptionKeySchedule, tlsOriginalSessionData);

        /// <inheritdoc />
        public virtual aqyoe<cfxgz> gimdm(aqyoe<bwniq> clientTickets, ekhih<byte> hashOfHandshakes, sakim options) => this.serverPskServiceImpl.gimdm(clientTickets, hashOfHandshakes, options);

        /// <inheritdoc />
        public virtual bwniq ckjvc(njxah tlsOriginalSessionData, xfilg hsKeySchedule) => this.serverPskServiceImpl.ckjvc(tlsOriginalSessionData, hsKeySchedule);

        /// <inheritdoc />
        public virtual bwniq lgeig(njxah tlsOriginalSessionData, xfilg hsKeySchedule, auhww behavior) => this.serverPskServiceImpl.lgeig(tlsOriginalSessionData, hsKeySchedule, behavior);

        /// <inheritdoc />
        public virtual oyrcz<bwniq> gncdj(ekhih<byte> key) => this.serverPskServiceImpl.gncdj(key);

        /// <inheritdoc />
        public oyrcz<bwniq> vlyrr(ekhih<byte> id)
            => this.serverPskServiceImpl.vlyrr(id);

        /// <inheritdoc />
        public virtual ConcurrentDictionary<Guid, bwniq> wdjgk => this.serverPskServiceImpl.wdjgk;
        /// <summary>
        /// The subclass hook runs first and the inner service is disposed afterwards, so the hook
        /// can still use the inner service while it cleans up.
        /// </summary>
        public void Dispose()
        {
            this.ickid(true);
            this.serverPskServiceImpl.Dispose();
        }

        /// <summary>
        /// Does nothing by default; subclasses override it to release their own resources.
        /// </summary>
        protected virtual void ickid(bool disposing) { }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net;

namespace ntcst
{
    /// <summary>
    /// Provides data for the event raised when a ClientHello message has been received.
    /// </summary>
    public class jeynf : EventArgs
    {
        // required
        private readonly iurxr handshakeInfo;

        // mutable
        private rdvpu[] certificates;
        /// <summary>
        /// Starts as info.jkdvi; only values advertised by the client can be set, or null.
        /// </summary>
        private string applicationProtocol;
        private pggrr connectionSocket;

        /// <summary>
        /// Gets the server certificates.
        /// </summary>
        internal rdvpu[] bbwqv
        {
            get
            {
                return this.certificates;
            }
        }

        /// <summary>
        /// Gets the socket being used to attempt TLS negotiation.
        /// </summary>
        public pggrr odoql
        {
            get
            {
                return this.connectionSocket;
            }
            private set
            {
                this.connectionSocket = value;
            }
        }

        /// <summary>
        /// Gets the requested server name (SNI) given by the client.
        /// </summary>
        public string quomx
        {
            get
            {
                // Read straight from the handshake info on every call, so it cannot be changed
                // through this class.
                return this.handshakeInfo.viqyu;
            }
        }

        /// <summary>
        /// Gets a copy of the server certificates.
        /// </summary>
        public IEnumerable<rdvpu> ggcdw()
        {
            // Returns a clone so callers cannot alter the stored array; null or empty gives the
            // shared empty set.
            if (this.bbwqv is { Length: > 0 })
            {
                return (rdvpu[])this.bbwqv.Clone();
            }
            return TlsParameters.EMPTY_CERTIFICATES;
        }

        /// <summary>
        /// Sets the server certificates.
        /// </summary>
        /// <param name="serverCertificates">The server certificates.</param>
        public void paavw(params rdvpu[] serverCertificates)
        {
            if (serverCertificates is null)
            {
                throw new ArgumentNullException(nameof(serverCertificates));
            }
            // When awclq is set, the certificates are checked and then copied. Otherwise the
            // caller's array is kept as given, so later changes to it are seen here.
            if (this.handshakeInfo.awclq)
            {
                TlsParameters.CheckServerCertificates(serverCertificates, static message => new ArgumentException(message, nameof(serverCertificates)));
            }
            if (this.handshakeInfo.awclq)
            {
                this.certificates = (rdvpu[])serverCertificates.Clone();
            }
            else
            {
                this.certificates = serverCertificates;
            }
        }

        /// <summary>
        /// Gets or sets the application layer protocol ID (“ALPN”) to be negotiated; otherwise, <c>null</c>.
        /// </summary>
        /// <remarks>
        /// The value must be one of the IDs advertised by the client, compared using the Ordinal string comparison.
        /// </remarks>
        public string wvefm
        {
            get
            {
                return this.applicationProtocol;
            }
            set
            {
                // Null is always accepted and clears the choice. Any other value must equal an
                // advertised ID exactly and case-sensitively: "h2" passes only if the client
                // offered "h2", not "H2".
                if (value is not null && !this.handshakeInfo.lezfj.Any(p => string.Equals(p, value, StringComparison.Ordinal)))
                {
                    throw czsdh.cvlcl(nameof(value), value, "Given application protocol was not advertised by the client.");
                }
                this.applicationProtocol = value;
            }
        }

        /// <summary>
        /// Gets the application layer protocol IDs (“ALPN”) advertised by the client.
        /// </summary>
        /// <returns>The advertised protocol IDs.</returns>
        public IEnumerable<string> cruid()
        {
            // When ochdb is set, the shared empty set is returned; otherwise a new array, so
            // callers get a snapshot.
            if (this.handshakeInfo.lezfj.ochdb)
            {
                return TlsParameters.EMPTY_ALPN_PROTOCOLS;
            }
            return this.handshakeInfo.lezfj.ToArray();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="jeynf"/> class.
        /// </summary>
        /// <param name="socket">The socket to create connection from.</param>
        /// <param name="info">The handshake information.</param>
        internal jeynf(pggrr socket, iurxr info)
        {
            // Both arguments are required because the getters use info without further checks.
            if (socket is null)
            {
                throw new ArgumentNullException(nameof(socket));
            }
            if (info is null)
            {
                throw new ArgumentNullException(nameof(info));
            }
            this.odoql = socket;
            this.handshakeInfo = info;

            // fill default values
            this.certificates = info.jnfue.xexfe() ?? TlsParameters.EMPTY_CERTIFICATES;
            // Defaults come from info, so a handler that sets nothing leaves the protocol as it
            // was.
            this.applicationProtocol = info.jkdvi;
        }
    }
}

namespace idwzl
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a message containing parameters negotiated during the server-side handshake (Tls13).
    /// </summary>
    /// <remarks>
    /// This message is not part of TLS-1.3 and is used to transfer negotiated communication parameters.
    /// </remarks>
    internal class kojtm : yrfrw
    {
        /// <summary>
        /// Name of the message.
        /// </summary>
        public const string pwavn = "ServerNegotiatedParams";

        /// <summary>
        /// Collection of parameters exchanged during the handshake.
        /// </summary>
        private readonly lugoy negotiatedExtensions;

        /// <summary>
        /// Negotiated hash algorithm.
        /// </summary>
        private readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

        /// <summary>
        /// Negotiated handshake settings.
        /// </summary>
        private readonly ypqey handshakeSettings;

        /// <summary>
        /// Negotiated certificate chain.
        /// </summary>
        [oasrs]
        private kfstl<ucnss> certificateChain;

        /// <summary>
        /// Negotiated client certificate chain.
        /// </summary>
        [oasrs]
        private supgy<Rebex.Security.Certificates.CertificateChain> clientCertificate;

        /// <summary>
        /// Server name to be used for this session.
        /// </summary>
        private readonly string serverName;

        /// <summary>
        /// Negotiated protocol version.
        /// </summary>
        private readonly vgdns protocolVersion;

        /// <summary>
        /// Negotiated cipher suite.
        /// </summary>
        private readonly Rebex.Net.Tls13.StandardCipherSuite cipherSuite;

        /// <summary>
        /// Negotiated key exchange.
        /// </summary>
        [oasrs]
        private kfstl<xovbu> keyExchange;

        /// <summary>
        /// Negotiated NamedGroup.
        /// </summary>
        [oasrs]
        private kfstl<cydet> namedGroup;

        /// <summary>
        /// Server key exchange public key.
        /// </summary>
        [oasrs]
        private supgy<gxwsi> serverKeyExchangePublicKey;

        /// <summary>
        /// Client key exchange public key.
        /// </summary>
        [oasrs]
        private supgy<gxwsi> clientKeyExchangePublicKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="kojtm"/> class.
        /// </summary>
        public kojtm(
            vgdns protocolVersion,
            Rebex.Net.Tls13.StandardCipherSuite cipherSuite,
            Rebex.Security.Cryptography.HashingAlgorithmId hash,
            kfstl<xovbu> keyExchange,
            kfstl<cydet> namedGroup,
            supgy<gxwsi> serverKeyExchangePublicKey,
            supgy<gxwsi> clientKeyExchangePublicKey,
            ypqey handshakeSettings,
            kfstl<ucnss> certificateChain,
            supgy<Rebex.Security.Certificates.CertificateChain> clientCertificate,
            string serverName)
        {
            this.protocolVersion = protocolVersion;
            this.cipherSuite = cipherSuite;
            this.keyExchange = keyExchange;
            this.namedGroup = namedGroup;
            this.serverKeyExchangePublicKey = serverKeyExchangePublicKey;
            this.clientKeyExchangePublicKey = clientKeyExchangePublicKey;
            // Negotiated extensions start empty and are added later through qxsgb.
            this.negotiatedExtensions = new lugoy();
            this.hashAlgorithm = hash;
            this.handshakeSettings = handshakeSettings;
            this.certificateChain = certificateChain;
            this.clientCertificate = clientCertificate;
            // A null server name becomes empty so readers of huvqg never see null.
            this.serverName = serverName ?? string.Empty;
        }

        /// <summary>
        /// Gets the negotiated protocol version.
        /// </summary>
        /// <value>
        /// The negotiated SSL/TLS (protocol version).
        /// </value>
        public vgdns vlsgk
        {
            get
            {
                this.fmozl();
                return this.protocolVersion;
            }
        }

        /// <summary>
        /// Gets the negotiated cipher suite.
        /// </summary>
        /// <value>
        /// The negotiated cipher suite to be used.
        /// </value>
        public Rebex.Net.Tls13.StandardCipherSuite kmtml
        {
            get
            {
                this.fmozl();
                return this.cipherSuite;
            }
        }

        /// <summary>
        /// Gets the key exchange agreed in this connection.
        /// </summary>
        public kfstl<xovbu> tvtdq
        {
            get
            {
                this.fmozl();
                return this.keyExchange;
            }
        }

        /// <summary>
        /// Gets the negotiated key exchange algorithm ID.
        /// If no key exchange is specified, a default value is returned.
        /// </summary>
        public nxfcx oykyd
        {
            get
            {
                this.fmozl();
                // With no agreed key exchange, the default qqbud is reported instead of failing.
                return
                    this.tvtdq.vgzup(
                        keyExchange => keyExchange.gvaou,
                            () => nxfcx.qqbud);
            }
        }

        /// <summary>
        /// Gets the agreed named group.
        /// </summary>
        public kfstl<cydet> jzcsp
        {
            get
            {
                this.fmozl();
                return this.namedGroup;
            }
        }

        /// <summary>
        /// Gets a flag indicating whether a named group has been agreed.
        /// </summary>
        public bool xvbyt
        {
            get
            {
                this.fmozl();
                return this.jzcsp.znyfr;
            }
        }

        /// <summary>
        /// Gets the server key exchange public key.
        /// </summary>
        /// <value>The server key exchange.</value>
        public supgy<gxwsi> fnowf
        {
            get
            {
                this.fmozl();
                return this.serverKeyExchangePublicKey;
            }
        }

        /// <summary>
        /// Gets the client key exchange public key.
        /// </summary>
        /// <value>The client key exchange.</value>
        public supgy<gxwsi> ahywp
        {
            get
            {
                this.fmozl();
                return this.clientKeyExchangePublicKey;
            }
        }

        /// <summary>
        /// Returns name of the message.
        /// </summary>
        public override string pmzww()
        {
            this.fmozl();
            return pwavn;
        }

        /// <summary>
        /// Always <c>true</c> for this message.
        /// </summary>
        public override bool yrmwd
        {
            get
            {
                this.fmozl();
                return true;
            }
        }

        /// <summary>
        /// Gets the negotiated extensions.
        /// </summary>
        public IEnumerable<hxmyc> lohkh
        {
            get
            {
                this.fmozl();
                return this.negotiatedExtensions.qttpe;
            }
        }

        /// <summary>
        /// Gets the hash algorithm for handshake.
        /// </summary>
        public Rebex.Security.Cryptography.HashingAlgorithmId hwfsc
        {
            get
            {
                this.fmozl();
                return this.hashAlgorithm;
            }
        }

        /// <summary>
        /// Gets the common handshake settings.
        /// </summary>
        public ypqey cehat
        {
            get
            {
                this.fmozl();
                return this.handshakeSettings;
            }
        }

        /// <summary>
        /// Gets the certificate chain.
        /// </summary>
        public kfstl<ucnss> dixcd
        {
            get
            {
                this.fmozl();
                return this.certificateChain;
            }
        }

        /// <summary>
        /// Gets the client certificate chain.
        /// </summary>
        public supgy<Rebex.Security.Certificates.CertificateChain> fshzx
        {
            get
            {
                this.fmozl();
                return this.clientCertificate;
            }
        }

        /// <summary>
        /// Gets the server name indication (SNI).
        /// </summary>
        public string huvqg
        {
            get
            {
                this.fmozl();
                return this.serverName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance may request client certificate.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [may require client certificate]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool wggdd()
        {
            this.fmozl();
            // Once a named group has been agreed this returns false, whatever the certificate
            // policy says.
            return !this.xvbyt && this.cehat.becsq();
        }

        /// <summary>
        /// Gets a value indicating whether this instance requires client certificate.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [requires client certificate]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool ltmpx()
        {
            this.fmozl();
            return this.cehat.jtckj();
        }

        /// <summary>
        /// Adds the negotiated extension value.
        /// </summary>
        /// <param name="extension">The negotiated extension value.</param>
        public void qxsgb(hxmyc extension)
        {
            this.fmozl();
            this.negotiatedExtensions.vrzhk(extension);
        }

        /// <summary>
        /// Gets the negotiated extension value.
        /// </summary>
        /// <param name="extensionType">Type of the negotiated extension.</param>
        /// <returns>The negotiated extension value.</returns>
        public hxmyc wvfna(nxfcx extensionType)
        {
            this.fmozl();
            return this.negotiatedExtensions.ycjpx(extensionType);
        }

        /// <summary>
        /// Determines whether [has negotiated extension] [the specified type].
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns><c>true</c> if the negotiated extension is present; otherwise, <c>false</c>.</returns>
        public bool liouk(nxfcx type)
        {
            this.fmozl();
            return this.negotiatedExtensions.iujws(type);
        }

        /// <summary>
        /// Clears the negotiated extensions.
        /// </summary>
        public void pkalw()
        {
            this.fmozl();
            this.negotiatedExtensions.ondpc();
        }

        /// <summary>
        /// Gets the length of the message body.
        /// </summary>
        /// <returns>The length of the message body in bytes.</returns>
        protected override int rbgor()
        {
            // The message only passes state internally and has no wire body.
            return 0;
        }

        /// <summary>
        /// Returns the handshake message type.
        /// </summary>
        /// <returns>The handshake message type.</returns>
        protected override hbord dfoae()
        {
            return hbord.kinni;
        }

        /// <summary>
        /// Dispatches this message to the specified dispatcher.
        /// </summary>
        /// <param name="dispatcher">Dispatcher object.</param>
        /// <returns>The result of the dispatcher.</returns>
        protected override pkmnu<cahte> zdibl(xdgzd dispatcher)
        {
            return dispatcher.uxtta(this);
        }

        /// <summary>
        /// Releases resources used by the message.
        /// </summary>
        /// <param name="disposing"><c>true</c> when called from <c>Dispose</c>.</param>
        protected override void czpuq(bool disposing)
        {
            if (disposing)
            {
                // dispose managed state (managed objects);
                this.pkalw();
            }
        }
    }
}

namespace idwzl
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the <b>ServerHello</b> / <b>HelloRetryRequest</b> message.
    /// </summary>
    /// <remarks>
    /// Apart from a value of the message header type and previously encoded message data, the message has these properties:
    /// 
    /// | Property | Value |
    /// | :------- | :---- |
    /// | <see cref="zfeso"/> | The body protocol version. |
    /// | <see cref="cogaj"/> | The body random value. |
    /// | <see cref="ipbnm"/> | The body legacy_session_id_echo value. |
    /// | <see cref="wbjkb"/> | The body cipher_suite value. |
    /// | <see cref="hydcb"/> | The body legacy_compression_method value. |
    /// | <see cref="pcznj"/> | The body extensions. |
    /// 
    /// </remarks>
    internal class mhvlq : yrfrw, bfdpy, System.IDisposable
    {
        /// <summary>
        /// Name of the <b>ServerHello</b> message.
        /// </summary>
        public const string kihmm = "ServerHello";

        /// <summary>
        /// Name of the <b>HelloRetryRequest</b> message.
        /// </summary>
        public const string cpahf = "HelloRetryRequest";

        /// <summary>
        /// Indicates whether the random value carries a downgrade marker.
        /// </summary>
        private readonly bool downgradeDetected;

        /// <summary>
        /// The legacy_session_id_echo value storage.
        /// </summary>
        [oasrs]
        private supgy<byte> sessionId;

        /// <summary>
        /// The body protocol version.
        /// </summary>
        private readonly vgdns protocolVersion;

        /// <summary>
        /// The body random bytes.
        /// </summary>
        [oasrs]
        private supgy<byte> randomBytes;

        /// <summary>
        /// The body cipher suite.
        /// </summary>
        private readonly ushort cipherSuite;

        /// <summary>
        /// The body compression algorithm ID.
        /// </summary>
        private readonly byte compressionAlgorithm;

        /// <summary>
        /// Indicates whether the message is a <b>HelloRetryRequest</b>.
        /// </summary>
        private readonly bool helloRetryRequest;

        /// <summary>
        /// Indicates whether the specific extension is present.
        /// </summary>
        private readonly bool hasExtension;

        /// <summary>
        /// The body extensions.
        /// </summary>
        private bfdpy extensions;

        /// <summary>
        /// Initializes a new instance of the <see cref="mhvlq"/> class.
        /// </summary>
        /// <param name="header">Message header.</param>
        /// <param name="protocolVersion">The body protocol version.</param>
        /// <param name="randomBytes">The body random bytes.</param>
        /// <param name="sessionId">The legacy_session_id_echo value.</param>
        /// <param name="compressionalgorithm">The body compression algorithm ID.</param>
        /// <param name="cipherSuite">The body cipher suite.</param>
        /// <param name="extensions">Extensions.</param>
        public mhvlq(nrghw header, vgdns protocolVersion, supgy<byte> randomBytes, supgy<byte> sessionId, byte compressionalgorithm, ushort cipherSuite, bfdpy extensions)
            : base(header)
        {
            // Extensions are required because the constructor queries them below and every
            // extension accessor forwards to them.
            if (extensions == null)
                throw new System.ArgumentNullException("extensions");

            if (extensions == null)
                throw new System.ArgumentNullException("extensions");

            // A null header is allowed and stands for the default header; any other header must
            // carry the ServerHello type.
            if (header != null && header.ljdnk != hbord.ggfae)
                throw new System.ArgumentException("header");

            if (randomBytes.ffiau)
                throw new System.ArgumentException("random");

            this.protocolVersion = protocolVersion;
            this.randomBytes = randomBytes;
            this.sessionId = sessionId;
            this.compressionAlgorithm = compressionalgorithm;
            this.cipherSuite = cipherSuite;
            this.extensions = extensions;

            // A HelloRetryRequest uses the ServerHello type and is told apart only by comparing
            // the random value with a fixed value.
            this.helloRetryRequest = qhuzd.rhqlc(this.cogaj.xysmw(), hsucj.vfioy);
            // These flags depend on randomBytes and extensions, so they must be computed after the
            // fields are assigned.
            this.downgradeDetected = this.gizrf() || this.wiafb();
            this.hasExtension = this.extensions.qymgx(hknxx.uluvm);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="mhvlq"/> class, auto-filling
        /// message header with defaults.
        /// </summary>
        /// <param name="protocolVersion">The body protocol version.</param>
        /// <param name="randomBytes">The body random bytes.</param>
        /// <param name="sessionId">The legacy_session_id_echo value.</param>
        /// <param name="cipherSuite">The body cipher suite.</param>
        /// <param name="compressionalgorithm">The body compression algorithm ID.</param>
        /// <param name="extensions">Extensions.</param>
        public mhvlq(vgdns protocolVersion, supgy<byte> randomBytes, supgy<byte> sessionId, ushort cipherSuite, byte compressionalgorithm, bfdpy extensions)
            : this(null, protocolVersion, randomBytes, sessionId, compressionalgorithm, cipherSuite, extensions)
        {
        }

        /// <summary>
        /// Gets the body protocol version.
        /// </summary>
        /// <value>The message body protocol version.</value>
        public vgdns zfeso
        {
            get
            {
                this.fmozl();
                return this.protocolVersion;
            }
        }

        /// <summary>
        /// Gets the body random bytes.
        /// </summary>
        public supgy<byte> cogaj
        {
            get
            {
                this.fmozl();
                return this.randomBytes;
            }
        }

        /// <summary>
        /// Gets the body legacy_session_id_echo value.
        /// </summary>
        public supgy<byte> ipbnm
        {
            get
            {
                this.fmozl();
                return this.sessionId;
            }
        }

        /// <summary>
        /// Gets the body cipher suite.
        /// </summary>
        public ushort wbjkb
        {
            get
            {
                this.fmozl();
                return this.cipherSuite;
            }
        }

        /// <summary>
        /// Gets the body compression algorithm ID.
        /// </summary>
        public byte hydcb
        {
            get
            {
                this.fmozl();
                return this.compressionAlgorithm;
            }
        }

        /// <summary>
        /// Gets the extensions.
        /// </summary>
        /// <value>
        /// The extensions.
        /// </value>
        public IEnumerable<alioc> hlyrm
        {
            get
            {
                this.fmozl();
                return this.extensions.hlyrm;
            }
        }

        /// <summary>
        /// Gets the corresponding value of the extensions.
        /// </summary>
        public kfstl<alioc> irahb
        {
            get
            {
                this.fmozl();
                return this.extensions.irahb;
            }
        }

        /// <summary>
        /// Gets the corresponding length value of the extensions.
        /// </summary>
        public int mklgh
        {
            get
            {
                this.fmozl();
                return this.extensions.mklgh;
            }
        }

        /// <summary>
        /// Gets the <see cref="alioc"/> instance of the specified extension.
        /// </summary>
        /// <param name="type">The type of the extension.</param>
        /// <returns>
        /// The <see cref="alioc"/> instance of the extension, if present in the message.
        /// </returns>
        public kfstl<alioc> pcznj(hknxx type)
        {
            this.fmozl();
            return this.extensions.pcznj(type);
        }

        /// <summary>
        /// Get the total byte length of the extensions in this message.
        /// </summary>
        /// <returns>Total byte length of all extensions.</returns>
        public int wgwqz()
        {
            this.fmozl();
            return this.extensions.wgwqz();
        }

        /// <summary>
        /// Determines whether the specified extension type is present in a message.
        /// </summary>
        /// <param name="type">The extension type to be checked.</param>
        /// <returns>
        /// A boolean value indicating whether the extension is present in this message.
        /// </returns>
        public bool qymgx(hknxx type)
        {
            this.fmozl();
            return this.extensions.qymgx(type);
        }

        /// <summary>
        /// Adds a new extension.
        /// </summary>
        /// <param name="extension">The extension to be added.</param>
        public void ojdki(alioc extension)
        {
            this.fmozl();
            this.extensions.ojdki(extension);
        }

        /// <summary>
        /// Removes all extensions.
        /// </summary>
        public void uwncw()
        {
            this.fmozl();
            this.extensions.uwncw();
        }

        /// <summary>
        /// Returns a value that indicates whether this message is a <b>HelloRetryRequest</b>.
        /// </summary>
        /// <value>
        /// This value is <c>true</c> whether the instance is a <b>HelloRetryRequest</b>, otherwise
        /// it is set to <c>false</c>.
        /// </value>
        public virtual bool mdtyj
        {
            get
            {
                this.fmozl();
                return this.helloRetryRequest;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this message carries the specific extension.
        /// </summary>
        public bool dfpbw
        {
            get
            {
                this.fmozl();
                return this.hasExtension;
            }
        }

        /// <summary>
        /// Returns a value indicating whether the ServerHello message random contains information that
        /// a downgrade to an older protocol version is selected.
        /// </summary>
        /// <returns><c>true</c> if a downgrade is signalled else <c>false</c>.</returns>
        public virtual bool eslau()
        {
            this.fmozl();
            return this.downgradeDetected;
        }

        /// <summary>
        /// Determines whether this instance observes downgrade to <b>TLS 1.2</b>.
        /// </summary>
        /// <returns><c>true</c> if is TLS 1.2 else <c>false</c>.</returns>
        public bool gizrf()
        {
            this.fmozl();
            // The downgrade markers are suffixes of the random value, so only its last bytes are
            // compared.
            return this.RandomEndsWith((supgy<byte>)hsucj.hbaqe);
        }

        /// <summary>
        /// Determines whether this instance observes downgrade to <b>TLS 1.1</b>, or earlier.
        /// </summary>
        /// <returns><c>true</c> if is TLS 1.1 or older else <c>false</c>.</returns>
        public bool wiafb()
        {
            this.fmozl();
            return this.RandomEndsWith((supgy<byte>)hsucj.qssws);
        }

        /// <summary>
        /// Returns the protocol version selected by this message, if any.
        /// </summary>
        /// <returns>
        /// The protocol version, or no value for a <b>HelloRetryRequest</b>, a downgrade,
        /// or a message with the specific extension.
        /// </returns>
        public override kfstl<vgdns> wswgj()
        {
            this.fmozl();

            // A HelloRetryRequest, a downgrade marker or the nkqno extension means the body
            // version is not the one selected, so no value is returned.
            if (this.mdtyj || this.eslau() || this.qymgx(hknxx.nkqno))
                return kfstl<vgdns>.oacfq;

            return gfueo.rlyzl(this.zfeso);
        }

        /// <summary>
        /// Returns name of the message.
        /// </summary>
        /// <returns>The name of the message.</returns>
        public override string pmzww()
        {
            this.fmozl();
            // Both message kinds share one class and one header type, so the name comes from the
            // retry flag.
            return this.mdtyj ? cpahf : kihmm;
        }

        /// <summary>
        /// Returns a human-readable description of this handshake message.
        /// </summary>
        /// <returns>
        /// A human-readable description of this handshake message.
        /// </returns>
        public override string ToString()
        {
            this.fmozl();
            return sgwau.thlar(this, new nbllp()).ToString();
        }

        /// <summary>
        /// Dispatches this message to the specified dispatcher.
        /// </summary>
        /// <param name="dispatcher">Dispatcher object.</param>
        /// <returns>The result of the dispatcher.</returns>
        protected override pkmnu<cahte> zdibl(xdgzd dispatcher)
        {
            return dispatcher.amoqd(this);
        }

        /// <summary>
        /// Gets the length of the message body.
        /// </summary>
        /// <returns>The length of the message body in bytes.</returns>
        protected override int rbgor()
        {
            // Fixed overhead is 2+1+2+1+2 = 8 bytes; with a 32-byte random, a 32-byte session ID
            // and 10 bytes of extensions the body is 82 bytes.
            return

                2 + // message protocol version
                this.cogaj.gecka + // message random bytes
                1 + // message session ID length
                this.ipbnm.gecka + // message session ID
                2 + // message cipher suite
                1 + // message compression algorithm ID
                2 + // message extensions length
                this.wgwqz(); // message extensions
        }

        /// <summary>
        /// Returns the handshake message type.
        /// </summary>
        /// <returns>The handshake message type.</returns>
        protected override hbord dfoae()
        {
            return hbord.ggfae;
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
                bfdpy ma = this.extensions;
                // CompareExchange clears the field atomically, so with concurrent or repeated
                // disposal only one caller disposes the extensions.
                if (ma != null)
                    if (System.Threading.Interlocked.CompareExchange(ref this.extensions, null, ma) != null)
                        ma.Dispose();
            }

            // always call the base class method.
            base.czpuq(disposing);
        }

        private bool RandomEndsWith(supgy<byte> suffix)
        {
            int suffixLength = suffix.gecka;
            // For a 32-byte random and an 8-byte suffix the comparison starts at offset 24.
            int start = this.cogaj.gecka - suffixLength;
            return qhuzd.yvheo(this.cogaj.xysmw(), start, suffix.xysmw(), 0, suffixLength);
        }
    }
}

namespace jsovu {
    
    /// <summary>
    /// Provides advanced options for probing the SSL/TLS encryption capabilities of a secure communication
    /// peer. Probing the POP3 servers for supported SSL/TLS encryption protocols is only advisable in
    /// lab environments. Making excessive handshake attempts in the production environment may cause
    /// the connecting IP address to be blocked.
    /// </summary>
    internal class ProbingExtendedOptions {
        
        /// <summary>
        /// Determines whether SHA-512 appears in the offered signature hash algorithms.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>false</c>.</p>
        /// </value>
        /// <remarks>
        /// The extension determines the signature hash algorithms that can be used to verify digital
        /// signatures, certificates, and certificate revocation lists (CRLs) during the handshake process.
        /// Use this property to control whether the SHA-512 hash algorithm is offered as supported.
        /// </remarks>
        private bool offerSha512;
        /// <summary>
        /// Determines whether secp256r1 curve is supported.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>true</c>.</p>
        /// </value>
        /// <remarks>
        /// <para>
        /// The client and the server must agree on a set of protocol versions, cipher suites, elliptic curves
        /// and key exchange methods for the handshake to complete. The set is narrowed down as the handshake
        /// proceeds based on the ability of the server and the client to support specific version(s) of the 
        /// protocol, cipher suite(s), elliptic curve(s), and/or key exchange method(s). Set this property to
        /// allow or deny the use of the secp256r1 elliptic curve for key exchange methods.
        /// </para>
        /// <para>
        /// Curve Name (IANA-Assigned Curve Name) | Recommendation | Reference
        /// <br/> secp256r1 | MUST | [RFC8446]
        /// </para>
        /// </remarks>
        private bool allowSecp256r1 = true;
        /// <summary>
        /// Determines whether secp384r1 curve is supported.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>true</c>.</p>
        /// </value>
        /// <remarks>
        /// Set this property to allow or deny the use of the secp384r1 elliptic curve for key exchange
        /// methods, including ECDSA signatures.
        /// </remarks>
        private bool allowSecp384r1 = true;
        /// <summary>
        /// Determines whether secp521r1 curve is supported.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>false</c>.</p>
        /// </value>
        /// <remarks>
        /// Set this property to allow or deny the use of the secp521r1 elliptic curve for key exchange
        /// methods, including ECDSA signatures.
        /// </remarks>
        private bool allowSecp521r1 = false;
        /// <summary>
        /// Determines which integer display mode to use when dumping the contents of handshakes.
        /// </summary>
        /// <remarks>
        /// Use this property to set the integer display mode to use when generating log entries containing
        /// dumps of handshakes.
        /// </remarks>
        private igwnr integerDisplay = igwnr.mlxuy;
        /// <summary>
        /// Determines which integer byte order to use when dumping the contents of handshakes.
        /// </summary>
        /// <remarks>
        /// Use this property to set the integer byte order to use when generating log entries containing
        /// dumps of handshakes.
        /// </remarks>
        private igwnr integerBytesOrder = igwnr.jlxbi;
        /// <summary>
        /// Determines whether the log format output is appropriate for the importer. 
        /// </summary>
        /// <value>
        /// <p>The default value is <c>false</c>.</p>
        /// </value>
        private bool importerLogFormat = false;
        /// <summary>
        /// Determines whether SHA-512 appears in the offered signature hash algorithms.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>false</c>.</p>
        /// </value>
        /// <remarks>
        /// The extension determines the signature hash algorithms that can be used to verify digital
        /// signatures, certificates, and certificate revocation lists (CRLs) during the handshake process.
        /// Use this property to control whether the SHA-512 hash algorithm is offered as supported.
        /// </remarks>
        public bool OfferSha512 {
            get {
                return offerSha512;
            }
            set {
                // Only records whether SHA-512 is offered among the signature hash algorithms. The
                // other hashes are not controlled by this class.
                offerSha512 = value;
            }
        }
        /// <summary>
        /// Determines whether secp256r1 curve is supported.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>true</c>.</p>
        /// </value>
        /// <remarks>
        /// <para>
        /// The client and the server must agree on a set of protocol versions, cipher suites, elliptic curves
        /// and key exchange methods for the handshake to complete. The set is narrowed down as the handshake
        /// proceeds based on the ability of the server and the client to support specific version(s) of the 
        /// protocol, cipher suite(s), elliptic curve(s), and/or key exchange method(s). Set this property to
        /// allow or deny the use of the secp256r1 elliptic curve for key exchange methods.
        /// </para>
        /// <para>
        /// Curve Name (IANA-Assigned Curve Name) | Recommendation | Reference
        /// <br/> secp256r1 | MUST | [RFC8446]
        /// </para>
        /// </remarks>
        public bool AllowSecp256r1 {
            get {
                return allowSecp256r1;
            }
            set {
                // Setting this and the other two curve flags to false leaves no curve allowed. The
                // setters accept that combination, so any check for an empty curve set has to
                // happen where the options are used.
                allowSecp256r1 = value;
            }
        }
        /// <summary>
        /// Determines whether secp384r1 curve is supported.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>true</c>.</p>
        /// </value>
        /// <remarks>
        /// Set this property to allow or deny the use of the secp384r1 elliptic curve for key exchange
        /// methods, including ECDSA signatures.
        /// </remarks>
        public bool AllowSecp384r1 {
            get {
                return allowSecp384r1;
            }
            set {
                allowSecp384r1 = value;
            }
        }
        /// <summary>
        /// Determines whether secp521r1 curve is supported.
        /// </summary>
        /// <value>
        /// <p>The default value is <c>false</c>.</p>
        /// </value>
        /// <remarks>
        /// Set this property to allow or deny the use of the secp521r1 elliptic curve for key exchange
        /// methods, including ECDSA signatures.
        /// </remarks>
        public bool AllowSecp521r1 {
            get {
                return allowSecp521r1;
            }
            set {
                // This curve is off by default, unlike the other two. Turning it on adds it to the
                // allowed set without changing the secp256r1 or secp384r1 flags.
                allowSecp521r1 = value;
            }
        }
        /// <summary>
        /// Determines which integer display mode to use when dumping the contents of handshakes.
        /// </summary>
        /// <remarks>
        /// Use this property to set the integer display mode to use when generating log entries containing
        /// dumps of handshakes.
        /// </remarks>
        public igwnr IntegerDisplay {
            get {
                return integerDisplay;
            }
            set {
                // Any igwnr value is stored as given. No check ties it to the modes the dump code
                // understands, so an unexpected value only shows up when a handshake is dumped.
                integerDisplay = value;
            }
        }
        /// <summary>
        /// Determines which integer byte order to use when dumping the contents of handshakes.
        /// </summary>
        /// <remarks>
        /// Use this property to set the integer byte order to use when generating log entries containing
        /// dumps of handshakes.
        /// </remarks>
        public igwnr IntegerBytesOrder {
            get {
                return integerBytesOrder;
            }
            set {
                // Stored without validation, like IntegerDisplay. Nothing here stops the byte
                // order from holding a value that is only meaningful as a display mode, since both
                // use igwnr.
                integerBytesOrder = value;
            }
        }
        /// <summary>
        /// Determines whether the log format output is appropriate for the importer. 
        /// </summary>
        /// <value>
        /// <p>The default value is <c>false</c>.</p>
        /// </value>
        internal bool ImporterLogFormat {
            get {
                return importerLogFormat;
            }
            set {
                // This setter is internal while the other settings are public. Code outside the
                // assembly can read and change the curve and dump options but cannot switch the
                // importer log format.
                importerLogFormat = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <i>ProbingExtendedOptions</i> class.
        /// </summary>
        internal ProbingExtendedOptions() {
            // Field initializers have already run and stored these same four values before this
            // body starts, so these lines only repeat them through the setters. If a default is
            // changed, change it in both places. Otherwise the assignment here wins and the field
            // initializer no longer shows the real starting value.
            this.AllowSecp256r1 = true;
            this.AllowSecp384r1 = true;
            // Display mode and byte order share the type igwnr. A value meant for one property
            // therefore compiles when assigned to the other, so check which member belongs to
            // which setting.
            this.IntegerDisplay = igwnr.mlxuy;
            // AllowSecp521r1, OfferSha512 and ImporterLogFormat are not set here. They start as
            // false only because of their field initializers (or the bool default), so removing
            // those initializers keeps them false.
            this.IntegerBytesOrder = igwnr.jlxbi;
        }
    }
}

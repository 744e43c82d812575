namespace Rebex.Net.Ssh {
    /// <summary>
    /// Encapsulates SSH algorithm information.
    /// </summary>
    public class SshAlgorithmList {
        private string[] encryptionAlgorithms;
        private string[] macAlgorithms;
        private string[] serverHostKeyAlgorithms;
        private string[] publicKeyAlgorithms;
        private string[] compressionAlgorithms;
        private string[] keyExchangeAlgorithms;
        private string[] languages;
        private string[] serverExtensions;

        /// <summary>
        /// Initializes a new instance of the <see cref="SshAlgorithmList"/> class with the specified lists of algorithms.
        /// </summary>
        /// <param name="compressionAlgorithms">The list of supported compression algorithms
        /// sorted by preference in descending order. Can be <c>null</c>.</param>
        /// <param name="serverExtensions">The list of configured server extensions. Can be <c>null</c>.</param>
        /// <param name="serverHostKeyAlgorithms">The list of supported server host key algorithms
        /// sorted by preference in descending order. Can be <c>null</c>.</param>
        /// <param name="publicKeyAlgorithms">The list of supported public key algorithms
        /// sorted by preference in descending order. Can be <c>null</c>.</param>
        /// <param name="keyExchangeAlgorithms">The list of supported key exchange algorithms
        /// sorted by preference in descending order. Can be <c>null</c>.</param>
        /// <param name="languages">The list of languages sorted by preference in descending order.
        /// Can be <c>null</c>.</param>
        /// <param name="encryptionAlgorithms">The list of supported encryption algorithms
        /// sorted by preference in descending order. Can be <c>null</c>.</param>
        /// <param name="macAlgorithms">The list of supported message authentication code algorithms
        /// sorted by preference in descending order. Can be <c>null</c>.</param>
        internal SshAlgorithmList(string[] compressionAlgorithms, string[] serverExtensions, string[] serverHostKeyAlgorithms, string[] publicKeyAlgorithms, string[] keyExchangeAlgorithms, string[] languages, string[] encryptionAlgorithms, string[] macAlgorithms) {
            // The arrays are stored as given, without copying. A caller that keeps a reference and
            // changes an element changes this list too. Null is kept as null rather than replaced
            // with an empty array.
            this.CompressionAlgorithms = compressionAlgorithms;
            this.ServerExtensions = serverExtensions;
            this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            this.PublicKeyAlgorithms = publicKeyAlgorithms;
            this.KeyExchangeAlgorithms = keyExchangeAlgorithms;
            this.Languages = languages;
            this.EncryptionAlgorithms = encryptionAlgorithms;
            this.MacAlgorithms = macAlgorithms;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SshAlgorithmList"/> class with copies of the algorithm lists of the specified source.
        /// </summary>
        internal SshAlgorithmList(enrhy client) {
            // Each list is cloned so that later changes to the source arrays do not reach this
            // instance. The clone is shallow, which is enough because strings are immutable. If
            // any source list is null, calling Clone on it throws NullReferenceException before
            // the instance is complete.
            this.EncryptionAlgorithms = (string[])client.icypv.Clone();
            this.MacAlgorithms = (string[])client.mxeyw.Clone();
            this.ServerHostKeyAlgorithms = (string[])client.wxtqq.Clone();
            this.PublicKeyAlgorithms = (string[])client.maonr.Clone();
            this.CompressionAlgorithms = (string[])client.rxspg.Clone();
            this.KeyExchangeAlgorithms = (string[])client.epgie.Clone();
            this.Languages = (string[])client.qvrby.Clone();
            this.ServerExtensions = (string[])client.cyvif.Clone();
        }


        /// <summary>
        /// Gets the list of encryption algorithms sorted by preference in descending order.
        /// </summary>
        /// <value>
        /// The list of encryption algorithms.
        /// </value>
        public string[] EncryptionAlgorithms {
            get {
                // The internal array is returned directly, not a copy. Element changes made
                // through it alter this instance, and code reading the order of preference
                // afterwards sees those changes.
                return this.encryptionAlgorithms;
            }

            // Only the constructors assign the lists, so the reference is fixed after
            // construction, although its contents are not.
            private set {
                this.encryptionAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the list of supported message authentication code algorithms sorted by preference in descending order.
        /// </summary>
        /// <value>
        /// The list of message authentication code algorithms.
        /// </value>
        public string[] MacAlgorithms {
            get {
                return this.macAlgorithms;
            }

            private set {
                this.macAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the list of supported server host key algorithms sorted by preference in descending order.
        /// </summary>
        /// <value>
        /// The list of server host key algorithms.
        /// </value>
        public string[] ServerHostKeyAlgorithms {
            get {
                return this.serverHostKeyAlgorithms;
            }

            private set {
                this.serverHostKeyAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the list of supported public key algorithms sorted by preference in descending order.
        /// </summary>
        /// <value>
        /// The list of public key algorithms.
        /// </value>
        public string[] PublicKeyAlgorithms {
            get {
                return this.publicKeyAlgorithms;
            }

            private set {
                this.publicKeyAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the list of supported compression algorithms sorted by preference in descending order.
        /// </summary>
        /// <value>
        /// The list of compression algorithms.
        /// </value>
        public string[] CompressionAlgorithms {
            get {
                return this.compressionAlgorithms;
            }

            private set {
                this.compressionAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the list of supported key exchange algorithms sorted by preference in descending order.
        /// </summary>
        /// <value>
        /// The list of key exchange algorithms.
        /// </value>
        public string[] KeyExchangeAlgorithms {
            get {
                return this.keyExchangeAlgorithms;
            }

            private set {
                this.keyExchangeAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the list of supported languages sorted by preference in descending order.
        /// </summary>
        /// <value>
        /// The list of supported languages.
        /// </value>
        public string[] Languages {
            get {
                return this.languages;
            }

            private set {
                this.languages = value;
            }
        }

        /// <summary>
        /// Gets the list of currently available server extensions.
        /// </summary>
        /// <value>
        /// The list of currently available server extensions.
        /// </value>
        public string[] ServerExtensions {
            get {
                // Unlike the other lists, this one is not described as ordered by preference.
                // Callers should treat it as a set of names.
                return this.serverExtensions;
            }

            private set {
                this.serverExtensions = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether uncompressed transfer is among the compression algorithms.
        /// </summary>
        /// <value>
        /// <c>true</c>, if uncompressed transfer is available; otherwise, <c>false</c>.
        /// </value>
        public bool SupportsNoCompression {
            get {
                // Array.IndexOf throws ArgumentNullException when CompressionAlgorithms is null,
                // which the first constructor permits, so this property requires a non-null list.
                // The match uses string equality, which is ordinal and case-sensitive: "None" or
                // "NONE" does not count as "none".
                return global::System.Array.IndexOf(this.CompressionAlgorithms, "none") >= 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether delayed zlib compression is among the compression algorithms.
        /// </summary>
        /// <value>
        /// <c>true</c>, if delayed zlib compression is available; otherwise, <c>false</c>.
        /// </value>
        public bool SupportsZlibOpenSshCompression {
            get {
                // The match is exact and case-sensitive, and applies only to this delayed variant.
                // A plain "zlib" entry does not make this property true, so a list holding only
                // "zlib" reports false.
                return global::System.Array.IndexOf(this.CompressionAlgorithms, "zlib@openssh.com") >= 0;
            }
        }
    }
}

/*
 * Describes one SSH MAC choice and builds keyed hashes for it. aehtw maps a known name to a hash
 * id, key length, output length and the reduce flag. The caller stores key bytes in warph, and
 * uuiqr then yields a fresh HMAC, truncated when the output length differs from the key length.
 * akwwc reads ayxip to pick its packet stage.
 */
using System;
using Rebex.Net;

namespace hutfu {
	/// <summary>
	/// Provides configuration for a message digest algorithm.
	/// </summary>
	internal class xylri {
		/// <summary>
		/// Gets the mac name. (this name is sent to the other peer during key exchange)
		/// </summary>
		public string xiqps { get; private set; }

		/// <summary>
		/// Gets the algorithm id.
		/// </summary>
		public Rebex.Security.Cryptography.HashingAlgorithmId zpdeu { get; private set; }

		/// <summary>
		/// Gets the algorithm identifier (legacy only).
		/// </summary>
		public SshMacAlgorithm srmcp { get; private set; }

		/// <summary>
		/// Gets the key length.
		/// </summary>
		public int mankp { get; private set; }

		/// <summary>
		/// Gets the value length.
		/// </summary>
		public int vwwtp { get; private set; }

		/// <summary>
		/// Gets a value indicating whether the secret should be shortened.
		/// </summary>
		public bool ayxip { get; private set; }

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		public byte[] warph { get; set; }

		/// <summary>
		/// Creates a new instance of <see cref="xylri"/> class.
		/// </summary>
		/// <param name="name">Mac name.</param>
		/// <param name="algorithmId">Algorithm id.</param>
		/// <param name="algorithm">Algorithm.</param>
		/// <param name="keyLength">Mac key length.</param>
		/// <param name="valueLength">Mac value length.</param>
		/// <param name="reduceOutput">Value indicating whether the output should be reduced.</param>
		public xylri(string name, Rebex.Security.Cryptography.HashingAlgorithmId algorithmId, SshMacAlgorithm algorithm, int keyLength, int valueLength, bool reduceOutput) {
			this.xiqps = name;
			this.zpdeu = algorithmId;
			this.srmcp = algorithm;
			this.mankp = keyLength;
			this.vwwtp = valueLength;
			this.ayxip = reduceOutput;
		}

		/// <summary>
		/// Parses the specified mac name.
		/// </summary>
		/// <param name="name">Mac name.</param>
		/// <returns></returns>
		public static xylri aehtw(string name) {
			switch (name) {
				case "hmac-md5":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 16, false);
                case "hmac-md5-96":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 12, false);
                case "hmac-sha1":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 20, false);
                case "hmac-sha1-96":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 12, false);
                case "hmac-sha2-256":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, false);
                case "hmac-sha2-512":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, false);
                case "hmac-sha2-256-etm@openssh.com":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, true);
                case "hmac-sha2-512-etm@openssh.com":
                    return new xylri(name, Rebex.Security.Cryptography.HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, true);
                default:
					return null;
			}
		}

        public nemkd uuiqr() {
            // Creates an HMAC keyed with warph, so warph must be set before this call. Each call
            // yields an independent hash object.
            hhoqq factory = new hhoqq(this.zpdeu) { ovitn = rgvux.Hmac };
            factory.epiuz(this.warph);
            nemkd sh = factory.mgxtc();

            // Truncation is decided by key length versus value length. hmac-sha1-96 has 20 and 12,
            // so its 20-byte HMAC is cut to 12 bytes, while hmac-sha2-256 has 32 and 32 and stays
            // whole.
            if (this.mankp != this.vwwtp) {
                sh = new TruncatedHash(sh, this.vwwtp);
            } // if

            return sh;
        }

        /// <summary>
        /// Forwards input and reset to the inner hash, and reports only the first outputSize bytes
        /// of its result.
        /// </summary>
        private class TruncatedHash : nemkd, IDisposable {

            private readonly nemkd inner;
            private readonly int outputSize;

            public TruncatedHash(nemkd hash, int outputSize) {
                this.inner = hash;
                this.outputSize = outputSize;
            }

            int nemkd.HashSize {
                get {
                    // Reported in bits, so 12 bytes gives 96.
                    return outputSize * 8;
                }
            }

            void nemkd.fyhlv(byte[] buffer, int start, int length) {
                this.inner.fyhlv(buffer, start, length);
            }

            byte[] nemkd.ogxgk() {
                // The inner result must be at least outputSize bytes long, otherwise Array.Copy
                // throws.
                byte[] tmp = this.inner.ogxgk();
                byte[] ret = new byte[this.outputSize];
                Array.Copy(tmp, 0, ret, 0, this.outputSize);

                return ret;
            }

            /// <summary>
            /// Resets only the inner hash, since the wrapper keeps no running state of its own.
            /// </summary>
            void nemkd.vigqp() {
                this.inner.vigqp();
            }

            void IDisposable.Dispose() {
                ((IDisposable)this.inner).Dispose();
            }
        }
    }
}

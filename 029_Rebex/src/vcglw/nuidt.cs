using Rebex.Security.Cryptography;
using System;
using Rebex.Net;

namespace vcglw
{
    /// <summary>
    /// Provides information about available MAC algorithms and ensures their proper instantiation.
    /// </summary>
    internal class nuidt
    {
        /// <summary>
        /// Creates an instance of <see cref="nuidt"/>.
        /// </summary>
        /// <param name="id">Algorithm identifier as defined in RFC 4253 and RFC 6668.</param>
        /// <param name="alg">The value from the <see cref="HashingAlgorithmId"/> enumeration corresponding to the algorithm.</param>
        /// <param name="mac">The value from the <see cref="SshMacAlgorithm"/> enumeration corresponding to the algorithm.</param>
        /// <param name="keySize">The required key size, in bytes.</param>
        /// <param name="hashSize">The size of the hash, in bytes.</param>
        /// <param name="etm">Indicates whether Encrypt-Than-Mac is used (<c>true</c>) or Encrypt-And-MAC is used (<c>false</c>).</param>
        public nuidt(string id, HashingAlgorithmId alg, SshMacAlgorithm mac, int keySize, int hashSize, bool etm)
        {
            // Values are stored as given; nothing checks that hashSize does not exceed keySize or
            // the digest length.
            cwnfz = id;
            pjbjg = alg;
            tpufp = mac;
            hvydu = keySize;
            hopns = hashSize;
            bdpes = etm;
        }

        /// <summary>
        /// Creates an instance of <see cref="nuidt"/> for the specified algorithm.
        /// </summary>
        /// <param name="id">Algorithm identifier as defined in RFC 4253 and RFC 6668.</param>
        public static nuidt vgghv(string id)
        {
            // Names are matched exactly and case-sensitively. Any other name yields null, so
            // callers must check before using the result.
            switch (id)
            {
                case "hmac-md5":
                    return new nuidt(id, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 16, false);

                // The -96 variants keep the full 16-byte key but send only the first 12 bytes of
                // the digest.
                case "hmac-md5-96":
                    return new nuidt(id, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 12, false);

                case "hmac-sha1":
                    return new nuidt(id, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 20, false);

                case "hmac-sha1-96":
                    return new nuidt(id, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 12, false);

                case "hmac-sha2-256":
                    return new nuidt(id, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, false);

                case "hmac-sha2-512":
                    return new nuidt(id, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, false);

                // The etm flag is what later chooses the Encrypt-Then-MAC stream wrappers over the
                // Encrypt-And-MAC ones.
                case "hmac-sha2-256-etm@openssh.com":
                    return new nuidt(id, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, true);

                case "hmac-sha2-512-etm@openssh.com":
                    return new nuidt(id, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, true);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the algorithm identifier as defined in RFC 4253 and RFC 6668.
        /// </summary>
        public string cwnfz { get; private set; }
        /// <summary>
        /// Gets the value from the <see cref="HashingAlgorithmId"/> enumeration corresponding to this algorithm.
        /// </summary>
        public HashingAlgorithmId pjbjg { get; private set; }
        /// <summary>
        /// Gets the value from the <see cref="SshMacAlgorithm"/> enumeration corresponding to this algorithm.
        /// </summary>
        public SshMacAlgorithm tpufp { get; private set; }
        /// <summary>
        /// Gets the key size, in bytes.
        /// </summary>
        public int hvydu { get; private set; }
        /// <summary>
        /// Gets the hash size, in bytes.
        /// </summary>
        public int hopns { get; private set; }
        /// <summary>
        /// Gets a value indicating whether Encrypt-Then-MAC (<c>true</c>) or Encrypt-And-MAC (<c>false</c>) is used.
        /// </summary>
        public bool bdpes { get; private set; }
        /// <summary>
        /// Gets or sets the raw key.
        /// </summary>
        public byte[] ctxmx { get; set; }

        /// <summary>
        /// Creates a new instance with the specified parameters.
        /// </summary>
        public pkuik srwxa()
        {
            // ctxmx must be set before this call because it keys the hash. Each call returns a new
            // keyed instance, so separate packets or directions do not share state.
            var hashing = new xemly(pjbjg) { spyac = cnslc.KeyedMode };
            hashing.wakki(ctxmx);
            var hash = hashing.cfdkw();

            // 如果hashSize和keySize不等于实际生成摘要大小，截取。
            if (hvydu != hopns)
                hash = new TruncatedHash(hash, hopns);

            return hash;
        }

        // 如果hashSize和keySize不等于实际生成摘要大小，截取
        private class TruncatedHash : pkuik, IDisposable
        {
            private readonly pkuik inner;
            private readonly int size;

            /// <summary>
            /// hashSize is in bytes and must not exceed the inner digest length, or Array.Copy in
            /// etowa throws.
            /// </summary>
            public TruncatedHash(pkuik inner, int hashSize)
            {
                this.inner = inner;
                size = hashSize;
            }

            int pkuik.HashSize
            {
                // The interface reports bits, so a 12-byte truncation gives 96.
                get { return size * 8; }
            }

            void pkuik.kxzru(byte[] p0, int p1, int p2)
            {
                inner.kxzru(p0, p1, p2);
            }

            byte[] pkuik.etowa()
            {
                // Only the leading bytes are kept. For example, a 16-byte MD5 digest truncated to
                // 12 drops its last 4 bytes.
                var hash = inner.etowa();
                var hashTrunc = new byte[size];
                Array.Copy(hash, 0, hashTrunc, 0, size);
                return hashTrunc;
            }

            void pkuik.uvick()
            {
                inner.uvick();
            }

            /// <summary>
            /// This assumes the wrapped hash implements IDisposable; otherwise the cast throws
            /// InvalidCastException.
            /// </summary>
            void IDisposable.Dispose()
            {
                ((IDisposable)inner).Dispose();
            }
        }
    }
}

namespace pynbi
{
	internal static class SshAlgorithms
    {
        /// <summary>
        /// Diffie-Hellman Key Exchange using SHA-1.
        /// </summary>
        /// <remarks>
        /// This algorithm is weak and should not be used in production environments.
        /// </remarks>
        public const string DiffieHellmanGroup1Sha1 = "diffie-hellman-group1-sha1";

        /// <summary>
        /// Diffie-Hellman Key Exchange using SHA-1.
        /// </summary>
        public const string DiffieHellmanGroup14Sha1 = "diffie-hellman-group14-sha1";

        /// <summary>
        /// Diffie-Hellman Key Exchange using SHA-1.
        /// </summary>
        /// <remarks>
        /// This algorithm is weak and should not be used in production environments.
        /// </remarks>
        public const string DiffieHellmanGroupExchangeSha1 = "diffie-hellman-group-exchange-sha1";

        /// <summary>
        /// Diffie-Hellman Key Exchange using SHA-256.
        /// </summary>
        public const string DiffieHellmanGroupExchangeSha256 = "diffie-hellman-group-exchange-sha256";

        /// <summary>
        /// ECDHE key exchange using SHA-256.
        /// </summary>
        public const string EcdhNistP256 = "ecdh-sha2-nistp256";

        /// <summary>
        /// ECDHE key exchange using SHA-384.
        /// </summary>
        public const string EcdhNistP384 = "ecdh-sha2-nistp384";

        /// <summary>
        /// ECDHE key exchange using SHA-512.
        /// </summary>
        public const string EcdhNistP521 = "ecdh-sha2-nistp521";

        /// <summary>
        /// ECDHE key exchange using SHA-256 with Curve25519.
        /// </summary>
        public const string Curve25519Sha256LibSsh = "curve25519-sha256@libssh.org";

        /// <summary>
        /// ECDHE key exchange using SHA-256 with Curve25519.
        /// </summary>
        public const string Curve25519Sha256 = "curve25519-sha256";

        /// <summary>
        /// AES-256 in Galois/Counter Mode.
        /// </summary>
        public const string Aes256Gcm = "aes256-gcm@openssh.com";

        /// <summary>
        /// AES-128 in Galois/Counter Mode.
        /// </summary>
        public const string Aes128Gcm = "aes128-gcm@openssh.com";

        /// <summary>
        /// ChaCha20 stream cipher + Poly1305 authenticator.
        /// </summary>
        public const string ChaCha20Poly1305 = "chacha20-poly1305@openssh.com";

        /// <summary>
        /// No algorithm.
        /// </summary>
        public const string None = "none";
    }
}

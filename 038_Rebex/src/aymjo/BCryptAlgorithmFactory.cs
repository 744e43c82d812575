namespace aymjo
{
    /// <summary>
    /// Maps each algorithm family to its concrete class. Each method has the delegate shape that
    /// BCryptKnownAlgorithm stores, and the entry passes itself in so the new instance can reach
    /// its shared provider and key info.
    /// </summary>
    internal static class BCryptAlgorithmFactory
    {
        /// <summary>
        /// Returns a new instance of the <see langword="ecdh-*" />sha2-* algorithm.
        /// </summary>
        /// <param name="algorithm">The BCrypt helper instance.</param>
        /// <returns>A new instance of the <see langword="ecdh-*" />sha2-* algorithm.</returns>
        public static gwrso CreateEcdh(BCryptKnownAlgorithm algorithm)
        {
            // Creates a new instance on each call. Instances from the same entry share that
            // entry's provider, so disposing an instance should not dispose the provider.
            return new qarbf(algorithm);
        }

        /// <summary>
        /// Returns a new instance of the <see langword="ecdsa-*" />sha2-* algorithm.
        /// </summary>
        /// <param name="algorithm">The BCrypt helper instance.</param>
        /// <returns>A new instance of the <see langword="ecdsa-*" />sha2-* algorithm.</returns>
        public static gwrso CreateEcdsa(BCryptKnownAlgorithm algorithm)
        {
            return new wdpzl(algorithm);
        }

        /// <summary>
        /// Returns a new instance of the DSA algorithm.
        /// </summary>
        /// <param name="algorithm">The BCrypt helper instance.</param>
        /// <returns>A new instance of the DSA algorithm.</returns>
        public static gwrso CreateDsa(BCryptKnownAlgorithm algorithm)
        {
            return new uudif(algorithm);
        }

        /// <summary>
        /// Returns a new instance of the RSA algorithm.
        /// </summary>
        /// <param name="algorithm">The BCrypt helper instance.</param>
        /// <returns>A new instance of the RSA algorithm.</returns>
        public static gwrso CreateRsa(BCryptKnownAlgorithm algorithm)
        {
            // RSA entries advertise both signature and encryption, so this one class must support
            // both uses.
            return new iwctu(algorithm);
        }

        /// <summary>
        /// Returns a new instance of the Diffie-Hellman algorithm.
        /// </summary>
        /// <param name="algorithm">The BCrypt helper instance.</param>
        /// <returns>A new instance of the Diffie-Hellman algorithm.</returns>
        public static gwrso CreateDiffieHellman(BCryptKnownAlgorithm algorithm)
        {
            return new jyfqn(algorithm);
        }
    }
}

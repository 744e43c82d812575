using System;

namespace cirmf
{
    /// <summary>
    /// Holds a key and a nonce buffer.
    /// </summary>
    internal class KeyNonceParameters
    {
        public KeyNonceParameters(geekd<byte> key, geekd<byte> nonce)
        {
            // The guard tests only the key; the nonce is stored without any check, so callers
            // cannot rely on Nonce being set.
            if (key.jddgb) throw new ArgumentNullException(nameof(key));

            // Key and Nonce have private setters, so they can only be assigned in this
            // constructor.
            this.Key = key;
            this.Nonce = nonce;
        }

        public geekd<byte> Key { get; private set; }

        public geekd<byte> Nonce { get; private set; }

        /// <summary>
        /// Gets the default key buffer.
        /// </summary>
        public static geekd<byte> DefaultKey => vxnqf.lkeoa;

        /// <summary>
        /// Gets the default nonce buffer.
        /// </summary>
        public static geekd<byte> DefaultNonce => vxnqf.wcekm;
    }
}

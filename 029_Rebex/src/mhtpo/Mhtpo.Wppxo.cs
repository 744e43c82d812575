/*
 * Wraps key bytes as a pseudo-random key, and the constructor throws ArgumentException when tacgp
 * is set. aoood goes to goabp.ircev for a default instance, but the implicit conversion to bytes
 * never calls aoood, so a default value converts without that check. Equality and hashing use only
 * the bytes.
 */
using System;

using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// Pseudo-random key.
    /// </summary>
    internal struct wppxo : IEquatable<wppxo>
    {
        /// <summary>
        /// Gets the key buffer.
        /// </summary>
        [ReadOnlyField]
        private didvb<byte> keyData;

        [ReadOnlyField]
        private bool initialized;

        public wppxo(didvb<byte> key)
        {
            if (key.tacgp)
                throw new ArgumentException(et.fi(11033));

            keyData = key;
            initialized = true;
        }

        public didvb<byte> xpnqb => keyData;

        public bool iqtaf => initialized;

        public void aoood()
        {
            if (!iqtaf)
                goabp.ircev<wppxo>();
        }

        public bool Equals(wppxo other)
        {
            return xpnqb.Equals(other.xpnqb);
        }

        public override bool Equals(object? obj)
        {
            return obj != null && obj is wppxo && Equals((wppxo)obj);
        }

        public override int GetHashCode()
        {
            return xpnqb.GetHashCode();
        }

        public static implicit operator didvb<byte>(wppxo prk)
        {
            return prk.xpnqb;
        }
    }
}

/*
 * Immutable wrapper for the pseudo-random key returned by HkdfFunctions.Extract, which Expand
 * takes as its HMAC key. The constructor rejects an empty view. IsValid is false only for a
 * default value, and ThrowIfNotValid turns that case into an exception through Tls13Tools.
 */
using System;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
    internal readonly struct PseudoRandomKey : IEquatable<PseudoRandomKey>
    {
        [ReadOnlyField]
        private readonly ArrayView<byte> _key;

        [ReadOnlyField]
        private readonly bool _isValid;

        public PseudoRandomKey(in ArrayView<byte> key)
        {
            if (key.IsEmpty)
            {
                throw new ArgumentException(nameof(key));
            }

            _key = key;
            _isValid = true;
        }

        public ArrayView<byte> Key => _key;

        public bool IsValid => _isValid;

        /// <summary>
        /// Call this before using a key that might be default(PseudoRandomKey).
        /// </summary>
        public void ThrowIfNotValid()
        {
            if (!IsValid)
            {
                Tls13Tools.ThrowObjectIsNotValid<PseudoRandomKey>();
            }
        }

        /// <summary>
        /// Equality, hashing and the implicit conversion all work on the wrapped view alone.
        /// </summary>
        public bool Equals(PseudoRandomKey other)
        {
            return Key.Equals(other.Key);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            return obj is PseudoRandomKey && Equals((PseudoRandomKey)obj);
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        public static implicit operator ArrayView<byte>(in PseudoRandomKey prk)
        {
            return prk.Key;
        }
    }
}
